/*
 * Stores one feedback entry: the address it came from, its text and time, whether it has been
 * handled, the solution given, and the user id. Each member is a field behind a get/set pair with
 * no logic or validation.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    
    public class ExamFeedBackRecordEntity
    {

        private string feedBackId;
        private string feedBackIp;
        private string feedBackContent;
        /// <summary>
        /// Nullable, so a record can exist with no time; nothing fills this in automatically.
        /// </summary>
        private System.Nullable<System.DateTime> feedBackTime;
        /// <summary>
        /// An int? rather than a bool, so values beyond two states, or null, are accepted
        /// unchanged.
        /// </summary>
        private System.Nullable<int> feedBackIsHandle;
        /// <summary>
        /// Independent of FeedBackIsHandle; a solution can be stored while the record still reads
        /// as unhandled, and the reverse.
        /// </summary>
        private string feedBackSolution;
        private string userId;
        /// <summary>
        /// Only a stored flag; setting it removes nothing.
        /// </summary>
        private System.Nullable<short> isDeleteFeedBackRecord;
        private System.Nullable<System.DateTime> timeStamp;

        public ExamFeedBackRecordEntity()
        {
        }
    
        public string FeedBackId
        {
            get => feedBackId;
            set => feedBackId = value;
        }
        public string FeedBackIp
        {
            get => feedBackIp;
            set => feedBackIp = value;
        }
        public string FeedBackContent
        {
            get => feedBackContent;
            set => feedBackContent = value;
        }
        public System.Nullable<System.DateTime> FeedBackTime
        {
            get => feedBackTime;
            set => feedBackTime = value;
        }
        public System.Nullable<int> FeedBackIsHandle
        {
            get => feedBackIsHandle;
            set => feedBackIsHandle = value;
        }
        public string FeedBackSolution
        {
            get => feedBackSolution;
            set => feedBackSolution = value;
        }
        public string UserId
        {
            get => userId;
            set => userId = value;
        }
        public System.Nullable<short> IsDeleteFeedBackRecord
        {
            get => isDeleteFeedBackRecord;
            set => isDeleteFeedBackRecord = value;
        }
        public System.Nullable<System.DateTime> TimeStamp
        {
            get => timeStamp;
            set => timeStamp = value;
        }
    }
}
