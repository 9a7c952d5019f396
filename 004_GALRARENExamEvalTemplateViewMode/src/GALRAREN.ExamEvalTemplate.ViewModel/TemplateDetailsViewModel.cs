/*
 * Carries a score percentage and its add time as a serializable data contract with display labels.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

namespace GALRAREN.ExamEvalTemplate.ViewModel
{
    [Serializable,DataContract]
    public class TemplateDetailsViewModel
    {
        /// <summary>
        /// The percentage is stored as text, so nothing here checks its format or range.
        /// </summary>
        [DataMember]
        [Colum("分数百分比",DbType= System.Data.DbType.Guid)]
        [DisplayName("分数百分比")]
        public string ScorePercent { get; set; }
        [DisplayName("添加时间")]
        [Colum("添加时间",DbType= System.Data.DbType.Guid)]
        [DataMember]
        public DateTime AddTime { get; set; }
    }
}
