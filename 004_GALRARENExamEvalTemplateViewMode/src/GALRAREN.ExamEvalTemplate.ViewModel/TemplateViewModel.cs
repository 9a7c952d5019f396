/*
 * Carries a template's name, listening type and listening name as a serializable data contract,
 * each with a display label.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

namespace GALRAREN.ExamEvalTemplate.ViewModel
{
    [Serializable,DataContract]
    public class TemplateViewModel
    {
        [DisplayName("模板名称")]
        [Colum("模板名称",DbType = DbType.Guid)]
        [DataMember]
       
        public string TemplateName { get; set; }
       
        /// <summary>
        /// The listening type is a plain string, so any value is accepted; nothing here limits it
        /// to a fixed set.
        /// </summary>
        [DataMember]
        [DisplayName("听力类型")]
        [Colum("听力类型",DbType = DbType.Guid)]
        public string ListenType { get; set; }
        [DisplayName("听力名称")]
        [DataMember]
        [Colum("听力名称",DbType = DbType.Guid)]
        public string ListenName { get; set; }

    }
}
