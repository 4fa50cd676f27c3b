/*
 * A ListView that raises its own Scroll event. WndProc lets the base control handle each message
 * first, then for a few message codes builds a ScrollEventArgs from WParam and passes it to
 * OnScroll. OnScroll stores the old and new values and then notifies subscribers. While the event
 * has subscribers, every message also refreshes position through GetScrollPos.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TORTEZA.FileSystemUIComponent
{
    public class DriveLstView : ListView
    {
        public event ScrollEventHandler Scroll;
        public int OldValue;
        public int newValue;

        public int position;

        private System.ComponentModel.IContainer components = null;

        public AutoScaleMode AutoScaleMode { get; set; }

        [DllImport("user32.dll", SetLastError = true)]

        private static extern int GetScrollPos(IntPtr hWnd, int nBar);


        /// <summary>
        /// The handler is copied to a local first, so that an unsubscription between the null test
        /// and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnScroll(ScrollEventArgs e)
        {
            this.OldValue = e.OldValue;
            this.newValue = e.NewValue;
            ScrollEventHandler handler = Scroll;
            if (handler != null) handler(this, e);
        }
        protected override void WndProc(ref Message m)
        {
            try
            {

                base.WndProc(ref m);
                // The event type comes from the low 16 bits of WParam. NewValue is always 0, so
                // newValue is always reset to 0. The 64-bit branch uses ToInt64 because ToInt32
                // can overflow on a 64-bit pointer.
                if (m.Msg == 0x020A || m.Msg == 0x115 || (m.Msg == 0x0100 && (m.WParam == (IntPtr)40 || m.WParam == (IntPtr)35) )  )
                {
                    if (Environment.Is64BitProcess)
                        this.OnScroll(new ScrollEventArgs((ScrollEventType)(m.WParam.ToInt64() & 0xffff), 0));
                    else
                        this.OnScroll(new ScrollEventArgs((ScrollEventType)(m.WParam.ToInt32() & 0xffff), 0));
                }
                // The position is read only while something is subscribed. Any exception in this
                // method is swallowed, so message handling keeps going.
                if (this.Scroll != null)
                {
                    if (Environment.Is64BitProcess)
                        position = GetScrollPos((IntPtr)m.HWnd.ToInt64(), 1);

                    else
                        position = GetScrollPos((IntPtr)m.HWnd.ToInt32(), 1);
                }
             }
          

            catch (Exception)
            {
               
            }

        }

        /// <summary>
        /// All three scroll values start at 0 before any message arrives.
        /// </summary>
        public DriveLstView()
        {
            OldValue = 0;
            newValue = 0;
            position = 0;
            InitializeComponent();
        }



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion
    }
}
