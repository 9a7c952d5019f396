/*
 * Stores one error log entry: a number, content text, a page, a time, a handled flag, a solution
 * text, the user id and a deletion flag. The class is a pass-through container with no links to
 * other entities. UserId is a bare string, so nothing here ties it to a user record.
 */
using System;
namespace GALRAREN.ExamEvalTemplate.Model
{
    public  class ExamErrorRecordEntity
    {
        private string errorId;
        private int? errorNumber;
        private string errorContent;
        private string errorPage;
        private DateTime? errorTime;
        /// <summary>
        /// An int? rather than a bool, so the class accepts any integer as well as null; the
        /// meaning of each value is set by the code that writes it.
        /// </summary>
        private int? errorIsHandle;
        /// <summary>
        /// Null until a solution text is assigned; nothing here ties it to ErrorIsHandle.
        /// </summary>
        private string errorSolution;
        private DateTime? timeStamp;
        private string userId;
        private short? isDeleteErrorRecord;

        public string ErrorId
        {
            get { return errorId; }
            set { errorId = value; }
        }
        public int? ErrorNumber
        {
            get { return errorNumber; }
            set { errorNumber = value; }
        }
        public string ErrorContent
        {
            get { return errorContent; }
            set { errorContent = value; }
        }
        public string ErrorPage
        {
            get { return errorPage; }
            set { errorPage = value; }
        }
        public DateTime? ErrorTime
        {
            get { return errorTime; }
            set { errorTime = value; }
        }
        public int? ErrorIsHandle
        {
            get { return errorIsHandle; }
            set { errorIsHandle = value; }
        }
        public string ErrorSolution
        {
            get { return errorSolution; }
            set { errorSolution = value; }
        }
        public DateTime? TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        public short? IsDeleteErrorRecord
        {
            get { return isDeleteErrorRecord; }
            set { isDeleteErrorRecord = value; }
        }
    }
}
