/*
 * Describes one entry of a paper's detail, with type, ordering and parent values and a deletion
 * flag. The entry refers to its paper and its question-bank question only through string ids, not
 * object references, so matching them up is left to the code that loads these objects. All ten
 * properties read and write their backing fields directly.
 */
using System;


namespace GALRAREN.ExamEvalTemplate.Model
{
    public  class ExamDetailPaperEntity
    {
        private string paperDetailId;
        private string questionTypeId;
        private string questionTypeCode;
        /// <summary>
        /// The two order fields are strings, so sorting on them compares text: "10" sorts before
        /// "9" unless the values are parsed to numbers first.
        /// </summary>
        private string questionTypeOrder;
        private string questionNoOrder;
        private string examPaperEntityPaperId;
        private string examQuestionBankEntityQuestionId;
        private short? isDeleteDetailsPaper;
        /// <summary>
        /// Plain string id with no linked object, so nothing here checks that it names an existing
        /// question.
        /// </summary>
        private string parentsQuestionId;
        private DateTime? timeStamp;

        public string PaperDetailId
        {
            get { return paperDetailId; }
            set { paperDetailId = value; }
        }
        public string QuestionTypeId
        {
            get { return questionTypeId; }
            set { questionTypeId = value; }
        }
        public string QuestionTypeCode
        {
            get { return questionTypeCode; }
            set { questionTypeCode = value; }
        }
        public string QuestionTypeOrder
        {
            get { return questionTypeOrder; }
            set { questionTypeOrder = value; }
        }
        public string QuestionNoOrder
        {
            get { return questionNoOrder; }
            set { questionNoOrder = value; }
        }
        public string ExamPaperEntityPaperId
        {
            get { return examPaperEntityPaperId; }
            set { examPaperEntityPaperId = value; }
        }
        public string ExamQuestionBankEntityQuestionId
        {
            get { return examQuestionBankEntityQuestionId; }
            set { examQuestionBankEntityQuestionId = value; }
        }
        public short? IsDeleteDetailsPaper
        {
            get { return isDeleteDetailsPaper; }
            set { isDeleteDetailsPaper = value; }
        }
        public string ParentsQuestionId
        {
            get { return parentsQuestionId; }
            set { parentsQuestionId = value; }
        }
        public DateTime? TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }
    }
}
