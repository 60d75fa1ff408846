/*
 * Plain data classes that form a tree of exam content and carry no behaviour. An OnlineModel holds
 * subject details, timing, score text, a ScoreOption and a list of groups. Each GroupModel holds
 * ordered questions. Each QuestionModel holds a question, up to five answer texts each with its
 * own swap flag, optional media bytes and a list of child questions.
 */
using System;
using System.Collections.Generic;

namespace SelvaRa.Print
{
    public class OnlineModel
    {
        public String subjectCode { get; set; }
        public String subjectName { get; set; }
        public String qTitle { get; set; }
        public String answers { get; set; }
        public Int32 totalTime { get; set; }
        public String startTime { get; set; }
        public String scores { get; set; }
        public List<GroupModel> groups { get; set; }
        public ScoreOption option { get; set; }
    }

    /// <summary>
    /// Two start and length pairs stored as long values; nothing in this file reads or checks them.
    /// </summary>
    public class ScoreOption
    {
        public long startOption1 { get; set; }
        public long lenOption1 { get; set; }
        public long startOption2 { get; set; }
        public long lenOption2 { get; set; }
    }

    public class GroupModel
    {
        public long order { get; set; }
        public String group { get; set; }
        public List<QuestionModel> questions { get; set; }
    }

    public class QuestionModel
    {
        /// <summary>
        /// Children are QChildModel, which inherit this list too, so a child question can hold
        /// further children to any depth.
        /// </summary>
        public List<QChildModel> children { get; set; }
        public Boolean childrenSwap { get; set; }
        public int qType { get; set; }
        public Boolean skipAnswers { get; set; }
        public String question { get; set; }
        public String a1 { get; set; }
        public String a2 { get; set; }
        public String a3 { get; set; }
        public String a4 { get; set; }
        public String a5 { get; set; }
        public int aNumber { get; set; }
        public Boolean a1Swap { get; set; }
        public Boolean a2Swap { get; set; }
        public Boolean a3Swap { get; set; }
        public Boolean a4Swap { get; set; }
        public Boolean a5Swap { get; set; }
        public int order { get; set; }
        public byte[] media { get; set; }
    }

    /// <summary>
    /// Adds only allowSwap to every QuestionModel field.
    /// </summary>
    public class QChildModel : QuestionModel
    {
        public bool allowSwap { get; set; }
    }
}
