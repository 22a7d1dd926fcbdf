/*
 * Event arguments that carry an arbitrary payload object in data.
 */
using System;
using System.Windows.Forms;

namespace MinoZo
{
    public class MinoZoEventArgs:EventArgs
    {
        public object data { get; set; }
        public MinoZoEventArgs()
            : base()
        { }
    }
}
