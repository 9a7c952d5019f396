using System;
namespace GALRAREN.ExamEvalTemplate.Model
 {
    /// <summary>
    /// 权限控制对象实体类
    /// </summary>
    public partial  class ExampEmpowerEntity
    {
        /// <summary>
        /// 权限控制编号
        /// </summary>
        public string IpPowerControlId { get; set; }
        /// <summary>
        /// 是否拥有权限
        /// </summary>
        public int?  IpIsPower { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string  Remarks { get; set; }
        /// <summary>
        /// 时间戳
        /// </summary>
        public DateTime?  TimeStamp { get; set; }
        /// <summary>
        /// 教务管理背景编号
        /// </summary>
        public string  ClassRoomId { get; set; }
        /// <summary>
        /// 是否删除权限
        /// </summary>
        public short?  IsDeleteEmpower { get; set; }
    }
}
