/*
 * Looks up one exam template by its id through the template data-access object and maps it to a
 * view model; SetCurrentDal reads DbSession, so the session must be set first.
 */
using System.Linq;
using GALRAREN.ExamEvalTemplate.IBLL;
using GALRAREN.ExamEvalTemplate.Model;
using GALRAREN.ExamEvalTemplate.IDAL;
using GALRAREN.ExamEvalTemplate.ViewModel;


namespace GALRAREN.ExamEvalTemplate.BLL
{
    public class ExamTemplateBll : BaseService<ExamTemplateEntity>, IExamTemplateBll
    {
        public IExamTemplateEntityDal CurrentDal;

        //查询试卷详细信息
        public TemplateViewModel LoadItem(string guid) {
            // First throws when no template matches; with duplicate ids the first row wins.
            ExamTemplateEntity etv = CurrentDal.LoadItems(s => s.TemplateId == guid).ToList().First();
           
            return new TemplateViewModel(){ListenName=etv.ListenName,ListenType=etv.ListenType,TemplateName=etv.TemplateName};
        
         }


           
       
        public override void SetCurrentDal()
        {
            MyBaseCurrentDal = DbSession.ExamTemplateEntityDal;
            CurrentDal = DbSession.ExamTemplateEntityDal;
        }
    }
}
