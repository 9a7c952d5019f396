/*
 * Exposes an Entity Framework 6 database-first context through which the rest of the program reads
 * and writes its tables. Constructing the context binds it to the connection string registered
 * under the name GALRARENExamEntities in the application configuration. OnModelCreating refuses to
 * build a model from classes, so the mapping must come from the metadata that the connection
 * string points to. Each DbSet property is one entity set that callers query with LINQ and add to
 * or remove from, with changes written back by SaveChanges on the same instance.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    /// <summary>
    /// A context instance holds its own change tracker and connection, so changes made through any
    /// of these sets are committed together by one SaveChanges call. Callers should create a
    /// short-lived instance per unit of work and dispose it afterwards, because a DbContext is not
    /// built for use across threads.
    /// </summary>
    public class GALRARENExamEntities : DbContext
    {
        /// <summary>
        /// The "name=" prefix tells Entity Framework to look the value up only as a named
        /// connection string in the configuration file. If no entry with that name exists,
        /// construction fails with an exception instead of falling back to a database chosen by
        /// convention. For database-first use, that entry has to be an Entity Framework connection
        /// string that carries the model metadata as well as the provider connection.
        /// </summary>
        public GALRARENExamEntities()
            : base("name=GALRARENExamEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this hook only when it builds the model from code. When the
        /// connection string supplies model metadata, the model is loaded from that metadata and
        /// this method never runs.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Reaching this line means the configured connection string is a plain provider string
            // without model metadata. Throwing here stops Entity Framework from inferring a
            // code-first model from the entity classes and possibly creating or altering the
            // database to match it.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext finds these public properties with setters and assigns each one a DbSet when
        /// the context is constructed, so they are never null on a new instance. Each DbSet only
        /// builds queries; nothing is read from the database until a query is enumerated or Find is
        /// called. The sets with the same prefix before the underscore share that prefix in their
        /// entity type names too.
        /// </summary>
        public DbSet<daxueyingyuer_changduihua> daxueyingyuer_changduihua { get; set; }
        public DbSet<daxueyingyuer_dancifanyi> daxueyingyuer_dancifanyi { get; set; }
        public DbSet<daxueyingyuer_jiaohuantiaojian> daxueyingyuer_jiaohuantiaojian { get; set; }
        public DbSet<daxueyingyuer_tiantuti> daxueyingyuer_tiantuti { get; set; }
        public DbSet<daxueyingyuer_tingduanwen> daxueyingyuer_tingduanwen { get; set; }
        public DbSet<daxueyingyuer_xuanzeti> daxueyingyuer_xuanzeti { get; set; }
        public DbSet<daxueyingyuer_yingyutingli> daxueyingyuer_yingyutingli { get; set; }
        public DbSet<daxueyingyuer_youheiyanquanliao> daxueyingyuer_youheiyanquanliao { get; set; }
        public DbSet<daxueyingyuer_yuedulijietiankong> daxueyingyuer_yuedulijietiankong { get; set; }
        public DbSet<daxueyingyuer_zuowen> daxueyingyuer_zuowen { get; set; }
        public DbSet<daxueyingyuerzhuanke_changduihua> daxueyingyuerzhuanke_changduihua { get; set; }
        public DbSet<daxueyingyuerzhuanke_cihuibianxing> daxueyingyuerzhuanke_cihuibianxing { get; set; }
        public DbSet<daxueyingyuerzhuanke_tingduanwen> daxueyingyuerzhuanke_tingduanwen { get; set; }
        public DbSet<daxueyingyuyi_changduihua> daxueyingyuyi_changduihua { get; set; }
        public DbSet<daxueyingyuyi_dancifanyi> daxueyingyuyi_dancifanyi { get; set; }
        public DbSet<daxueyingyuyi_danxuanti> daxueyingyuyi_danxuanti { get; set; }
        public DbSet<daxueyingyuyi_duanduihua> daxueyingyuyi_duanduihua { get; set; }
        public DbSet<daxueyingyuyi_fuheshitingli> daxueyingyuyi_fuheshitingli { get; set; }
        public DbSet<daxueyingyuyi_tingdanci> daxueyingyuyi_tingdanci { get; set; }
        public DbSet<daxueyingyuyi_tingduanwen> daxueyingyuyi_tingduanwen { get; set; }
        public DbSet<daxueyingyuyi_wanxingtiankong> daxueyingyuyi_wanxingtiankong { get; set; }
        public DbSet<daxueyingyuyi_yingyutingli> daxueyingyuyi_yingyutingli { get; set; }
        public DbSet<daxueyingyuyi_yingyuxuanzeti> daxueyingyuyi_yingyuxuanzeti { get; set; }
        public DbSet<daxueyingyuyi_yuedulijie> daxueyingyuyi_yuedulijie { get; set; }
        public DbSet<daxueyingyuyi_zhengjufanyi> daxueyingyuyi_zhengjufanyi { get; set; }
        public DbSet<daxueyingyuyi_zuowenti> daxueyingyuyi_zuowenti { get; set; }
        public DbSet<dongwuxue_danxuanti> dongwuxue_danxuanti { get; set; }
        public DbSet<dongwuxue_jiandati> dongwuxue_jiandati { get; set; }
        public DbSet<dongwuxue_lunshuti> dongwuxue_lunshuti { get; set; }
        public DbSet<dongwuxue_mingcijieshi> dongwuxue_mingcijieshi { get; set; }
        public DbSet<dongwuxue_panduanti> dongwuxue_panduanti { get; set; }
        public DbSet<dongwuxue_tiankongti> dongwuxue_tiankongti { get; set; }
        public DbSet<dongwuxue_tiantuti> dongwuxue_tiantuti { get; set; }
        public DbSet<dongwuyi_danxuanti> dongwuyi_danxuanti { get; set; }
        public DbSet<dongwuyi_duoxuanti> dongwuyi_duoxuanti { get; set; }
        public DbSet<dongwuyi_jiandati> dongwuyi_jiandati { get; set; }
        public DbSet<dongwuyi_panduanti> dongwuyi_panduanti { get; set; }
        public DbSet<dongwuyi_tiantuti> dongwuyi_tiantuti { get; set; }
        /// <summary>
        /// The Evaluation-prefixed sets are mapped the same way as every other set here. Their type
        /// names are used exactly as they stand, including EvaluationAssessRecordEntitity, because
        /// each property type must match an entity type in the loaded model.
        /// </summary>
        public DbSet<EvaluationAssessDetailsEntity> EvaluationAssessDetailsEntity { get; set; }
        public DbSet<EvaluationAssessRecordEntitity> EvaluationAssessRecordEntitity { get; set; }
        public DbSet<EvaluationAssessScoreEntity> EvaluationAssessScoreEntity { get; set; }
        public DbSet<EvaluationCheckScoreEntity> EvaluationCheckScoreEntity { get; set; }
        public DbSet<EvaluationCourseTypeEntity> EvaluationCourseTypeEntity { get; set; }
        public DbSet<EvaluationPaperEntity> EvaluationPaperEntity { get; set; }
        public DbSet<EvaluationQuestionBankEntity> EvaluationQuestionBankEntity { get; set; }
        public DbSet<EvaluationTeacherCourseEntity> EvaluationTeacherCourseEntity { get; set; }
        /// <summary>
        /// The Exam-prefixed sets are ordinary entity sets with no relationships declared in this
        /// file. Any navigation between them is defined by the model metadata and the entity
        /// classes, not by the context.
        /// </summary>
        public DbSet<ExamAnswerRecordEntity> ExamAnswerRecordEntity { get; set; }
        public DbSet<ExamApplyExamEntity> ExamApplyExamEntity { get; set; }
        public DbSet<ExamCheatControlEntity> ExamCheatControlEntity { get; set; }
        public DbSet<ExamCourseQuestionTypeEntity> ExamCourseQuestionTypeEntity { get; set; }
        public DbSet<ExamDetailPaperEntity> ExamDetailPaperEntity { get; set; }
        public DbSet<ExamDictionaryEntity> ExamDictionaryEntity { get; set; }
        public DbSet<ExamDictionaryOperationRecordEntity> ExamDictionaryOperationRecordEntity { get; set; }
        public DbSet<ExamDictionaryTypeEntity> ExamDictionaryTypeEntity { get; set; }
        public DbSet<ExamDictionaryTypeOperatingRecordEntity> ExamDictionaryTypeOperatingRecordEntity { get; set; }
        public DbSet<ExamEndTestSettingEntity> ExamEndTestSettingEntity { get; set; }
        public DbSet<ExamErrorRecordEntity> ExamErrorRecordEntity { get; set; }
        public DbSet<ExamExamEntity> ExamExamEntity { get; set; }
        public DbSet<ExamExamineeExamEntities> ExamExamineeExamEntities { get; set; }
        public DbSet<ExamExamRoomPlanEntity> ExamExamRoomPlanEntity { get; set; }
        public DbSet<ExamFeedBackRecordEntity> ExamFeedBackRecordEntity { get; set; }
        public DbSet<ExamHardwareEntity> ExamHardwareEntity { get; set; }
        public DbSet<ExamOnClassEntity> ExamOnClassEntity { get; set; }
        public DbSet<ExamPaperBankEntity> ExamPaperBankEntity { get; set; }
        public DbSet<ExamPaperEntity> ExamPaperEntity { get; set; }
        public DbSet<ExamPapeReportCardEntity> ExamPapeReportCardEntity { get; set; }
        public DbSet<ExampEmpowerEntity> ExampEmpowerEntity { get; set; }
        public DbSet<ExamPerformanceScoreEntity> ExamPerformanceScoreEntity { get; set; }
        public DbSet<ExamQuestionBankEntity> ExamQuestionBankEntity { get; set; }
        public DbSet<ExamQuestionTypeDetailsEntity> ExamQuestionTypeDetailsEntity { get; set; }
        public DbSet<ExamQuestionTypeEntity> ExamQuestionTypeEntity { get; set; }
        public DbSet<ExamScoreLogEntity> ExamScoreLogEntity { get; set; }
        public DbSet<ExamTemplateDetailsEntity> ExamTemplateDetailsEntity { get; set; }
        public DbSet<ExamTemplateEntity> ExamTemplateEntity { get; set; }
        public DbSet<ExamTempQuestionBankEntity> ExamTempQuestionBankEntity { get; set; }
        /// <summary>
        /// ExamVirtualExaminees, like ExamExamineeExamEntities and sysdiagrams, breaks the Entity
        /// suffix pattern. The property type is what matters for the mapping.
        /// </summary>
        public DbSet<ExamVirtualExaminees> ExamVirtualExaminees { get; set; }
        public DbSet<gailvlunyushulitongji_changduihua> gailvlunyushulitongji_changduihua { get; set; }
        public DbSet<gailvlunyushulitongji_cihuibianxing> gailvlunyushulitongji_cihuibianxing { get; set; }
        public DbSet<gailvlunyushulitongji_lunshuti> gailvlunyushulitongji_lunshuti { get; set; }
        public DbSet<gailvlunyushulitongji_siweikuozhan> gailvlunyushulitongji_siweikuozhan { get; set; }
        public DbSet<gailvlunyushulitongji_tiantu> gailvlunyushulitongji_tiantu { get; set; }
        public DbSet<gailvlunyushulitongji_tingduanwen> gailvlunyushulitongji_tingduanwen { get; set; }
        public DbSet<gailvlunyushulitongji_youheiyanquanliao> gailvlunyushulitongji_youheiyanquanliao { get; set; }
        public DbSet<gailvlunyushulitongji_zhengjufanyi> gailvlunyushulitongji_zhengjufanyi { get; set; }
        public DbSet<jindaishi_danxuanti> jindaishi_danxuanti { get; set; }
        public DbSet<jindaishi_duoxuanti> jindaishi_duoxuanti { get; set; }
        public DbSet<jindaishi_tiankongti> jindaishi_tiankongti { get; set; }
        public DbSet<makesi_cihuiti> makesi_cihuiti { get; set; }
        public DbSet<makesi_danxiangxuanzeti> makesi_danxiangxuanzeti { get; set; }
        public DbSet<makesi_danxuanti> makesi_danxuanti { get; set; }
        public DbSet<makesi_duanduihua> makesi_duanduihua { get; set; }
        public DbSet<makesi_duoxuanti> makesi_duoxuanti { get; set; }
        public DbSet<makesi_fuheshitingli> makesi_fuheshitingli { get; set; }
        public DbSet<makesi_jiaohuantiaojian> makesi_jiaohuantiaojian { get; set; }
        public DbSet<makesi_jisuanti> makesi_jisuanti { get; set; }
        public DbSet<makesi_siweikuozhan> makesi_siweikuozhan { get; set; }
        public DbSet<makesi_tiankongti> makesi_tiankongti { get; set; }
        public DbSet<makesi_tingchangduihua> makesi_tingchangduihua { get; set; }
        public DbSet<makesi_tingdanci> makesi_tingdanci { get; set; }
        public DbSet<makesi_tingduanduihua> makesi_tingduanduihua { get; set; }
        public DbSet<makesi_wanxingtiankong> makesi_wanxingtiankong { get; set; }
        public DbSet<makesi_xuanzeti> makesi_xuanzeti { get; set; }
        public DbSet<makesi_yingyutingli> makesi_yingyutingli { get; set; }
        public DbSet<makesi_yingyuxuanzeti> makesi_yingyuxuanzeti { get; set; }
        public DbSet<makesi_yuedulijie> makesi_yuedulijie { get; set; }
        public DbSet<makesi_yuedulijietiankong> makesi_yuedulijietiankong { get; set; }
        public DbSet<makesi_zhengjufanyi> makesi_zhengjufanyi { get; set; }
        public DbSet<makesi_zuowenti> makesi_zuowenti { get; set; }
        /// <summary>
        /// sysdiagrams is the table SQL Server uses to store database diagrams. Here it is exposed
        /// as an ordinary entity set, so saving changes through it writes to that table.
        /// </summary>
        public DbSet<sysdiagrams> sysdiagrams { get; set; }
        public DbSet<tongjixue_danxuanti> tongjixue_danxuanti { get; set; }
        public DbSet<tongjixue_panduanti> tongjixue_panduanti { get; set; }
        public DbSet<tongjixue_tiankongti> tongjixue_tiankongti { get; set; }
        public DbSet<tongjixue_tiantuti> tongjixue_tiantuti { get; set; }
        public DbSet<tongjixue_tingduanwen> tongjixue_tingduanwen { get; set; }
        /// <summary>
        /// These last sets fall outside the alphabetical order of the rest. Declaration order has
        /// no effect on mapping or on how DbContext initializes the properties, so new sets can go
        /// anywhere in the class.
        /// </summary>
        public DbSet<daxueyingyuer_tingchangduihua> daxueyingyuer_tingchangduihua { get; set; }
        public DbSet<jindaishi_puanduanti> jindaishi_puanduanti { get; set; }
        public DbSet<makesi_lunshuti> makesi_lunshuti { get; set; }
        public DbSet<tongjixue_jiandati> tongjixue_jiandati { get; set; }
        /// <summary>
        /// Adding a set for a new table means declaring a property whose type matches an entity
        /// type in the model metadata. A type the model does not contain raises an error on first
        /// use, not at compile time.
        /// </summary>
        public DbSet<tongjixue_wanxingtiankong> tongjixue_wanxingtiankong { get; set; }
    }
}
