/*
 * Serializable class holding two settable decimal values.
 */
using System;

namespace SelvaRa.Marker
{
    [Serializable]
    public class QuiDiem
    {
        public decimal Diem { get; set; }
        public decimal Quidoi { get; set; }

        /// <summary>
        /// Leaves both values at their default of zero.
        /// </summary>
        public QuiDiem()
        {
        }
    }

}
