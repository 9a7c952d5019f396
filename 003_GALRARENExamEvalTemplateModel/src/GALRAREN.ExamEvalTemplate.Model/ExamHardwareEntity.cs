/*
 * Holds a hardware monitoring profile: CPU and memory thresholds, check frequency, alarm delay and
 * on/off settings. Every numeric-looking value is a string, so no threshold is parsed or compared
 * here and any text is accepted. Members are pass-through properties with no logic.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    
    public class ExamHardwareEntity
    {

        private string hardwareId;
        private string hardwareName;
        /// <summary>
        /// Warning and normal thresholds are strings, so nothing checks that the warning level sits
        /// above the normal level or that either is a number.
        /// </summary>
        private string cpuWarning;
        private string cpuNormal;
        /// <summary>
        /// Stored as text with no unit or range enforced; whatever reads it must parse it and
        /// handle bad input.
        /// </summary>
        private string checkFrequency;
        /// <summary>
        /// IsOpen and AlarmOnOffState are separate strings, and nothing here links them or limits
        /// their values.
        /// </summary>
        private string isOpen;
        private string alarmDelay;
        private System.Nullable<System.DateTime> timeStamp;
        /// <summary>
        /// A short? flag, unlike the string flags above; null, 0 and any other short are kept as
        /// given.
        /// </summary>
        private System.Nullable<short> isDeleteHardware;
        /// <summary>
        /// Pairs with MemoryNormal the same way CpuWarning pairs with CpuNormal, again unparsed
        /// strings.
        /// </summary>
        private string memoryWaring;
        private string memoryNormal;
        private string alarmOnOffState;

        public ExamHardwareEntity()
        {
        }
    
        public string HardwareId
        {
            get => hardwareId;
            set => hardwareId = value;
        }
        public string HardwareName
        {
            get => hardwareName;
            set => hardwareName = value;
        }
        public string CpuWarning
        {
            get => cpuWarning;
            set => cpuWarning = value;
        }
        public string CpuNormal
        {
            get => cpuNormal;
            set => cpuNormal = value;
        }
        public string CheckFrequency
        {
            get => checkFrequency;
            set => checkFrequency = value;
        }
        public string IsOpen
        {
            get => isOpen;
            set => isOpen = value;
        }
        public string AlarmDelay
        {
            get => alarmDelay;
            set => alarmDelay = value;
        }
        public System.Nullable<System.DateTime> TimeStamp
        {
            get => timeStamp;
            set => timeStamp = value;
        }
        public System.Nullable<short> IsDeleteHardware
        {
            get => isDeleteHardware;
            set => isDeleteHardware = value;
        }
        public string MemoryWaring
        {
            get => memoryWaring;
            set => memoryWaring = value;
        }
        public string MemoryNormal
        {
            get => memoryNormal;
            set => memoryNormal = value;
        }
        public string AlarmOnOffState
        {
            get => alarmOnOffState;
            set => alarmOnOffState = value;
        }
    }
}
