/*
 * Loads one template detail row by id through the detail data-access object and returns its add
 * time and score percent as a view model; SetCurrentDal depends on DbSession being set.
 */
using System.Linq;
using GALRAREN.ExamEvalTemplate.IBLL;
using GALRAREN.ExamEvalTemplate.Model;
using GALRAREN.ExamEvalTemplate.IDAL;
using GALRAREN.ExamEvalTemplate.ViewModel;

namespace GALRAREN.ExamEvalTemplate.BLL
{
    public class ExamTemplateDetailsBll : BaseService<ExamTemplateDetailsEntity>, IExamTemplateDetailsBll
    {

        public IExamTemplateDetailsEntityDal CurrentDal;
        //加载数据
        public TemplateDetailsViewModel loadItem(string guid)
        {
            ExamTemplateDetailsEntity etde = CurrentDal.LoadItems(s => s.TemplateDetailsId == guid).ToList().First();
            // AddTime.Value fails when the row's add time is null; a missing row already fails at
            // First.
            return new TemplateDetailsViewModel() { AddTime = etde.AddTime.Value, ScorePercent = etde.ScorePercent };
        }

        public override void SetCurrentDal()
        {
            MyBaseCurrentDal = DbSession.ExamTemplateDetailsEntityDal;
            CurrentDal = DbSession.ExamTemplateDetailsEntityDal;
        }
    }
}
