/*
 * Holds one virtual examinee as a mutable property bag. Each public property reads and writes only
 * its own private backing field, with no checks, conversion or shared state. Values therefore come
 * back exactly as set, and the properties can be filled in any order.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.Model
{
    public class ExamVirtualExaminees
    {
        private string _StudentId;
        public string StudentId
        {
            get { return this._StudentId; }
            set { this._StudentId = value; }
        }

        private string _VirtualId;
        public string VirtualId
        {
            get { return this._VirtualId; }
            set { this._VirtualId = value; }
        }

        private string _College;
        public string College
        {
            get { return this._College; }
            set { this._College = value; }
        }

        private string _Maior;
        public string Maior
        {
            get { return this._Maior; }
            set { this._Maior = value; }
        }

        private string _Classes;
        public string Classes
        {
            get { return this._Classes; }
            set { this._Classes = value; }
        }

        private string _Course;
        public string Course
        {
            get { return this._Course; }
            set { this._Course = value; }
        }

        private string _Paper;
        public string Paper
        {
            get { return this._Paper; }
            set { this._Paper = value; }
        }

        private string _ExamRoom;
        public string ExamRoom
        {
            get { return this._ExamRoom; }
            set { this._ExamRoom = value; }
        }
        
        /// <summary>
        /// The type is Nullable short, not the Nullable int used for IsDeleteAnswerRecord in the
        /// answer-record classes. A new instance reads null here, which is distinct from 0.
        /// </summary>
        private Nullable<short> _IsDeleteVirtualExaminee;
        public Nullable<short> IsDeleteVirtualExaminee
        {
            get { return this._IsDeleteVirtualExaminee; }
            set { this._IsDeleteVirtualExaminee = value; }
        }

        /// <summary>
        /// DateTime is a value type, so the setter keeps its own copy, with its Kind unchanged.
        /// </summary>
        private Nullable<DateTime> _TimeStamp;
        public Nullable<DateTime> TimeStamp
        {
            get { return this._TimeStamp; }
            set { this._TimeStamp = value; }
        }
    }
}
