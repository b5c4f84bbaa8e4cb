/*
 * Provides a captioned group box whose left strip holds a check box and whose right area is a
 * wrapping flow panel for child controls. Ticking or clearing the box enables or disables the flow
 * panel and raises ControlsEnabledChanged. ControlsEnabled drives the same state from code, and
 * FixedEnableState locks the box in a disabled, indeterminate state so only code can change the
 * panel. UpdateSize computes the control's pixel size from a per-child width and height times a
 * column and row count. InitializeComponent must run before any sizing because UpdateSize reads
 * the split container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RxNET.GUI
{//Begin namespace RxNET.GUI
    public class RxGroup : UserControl
    {//Begin class RxGroup
        /// <summary>
        /// Backing delegate for ControlsEnabledChanged; it is null while nothing is subscribed.
        /// </summary>
        private EventHandler m_evControlsEnabledChanged;
        /// <summary>
        /// Pixel width and height (next field) reserved for each child slot; UpdateSize multiplies
        /// them by the counts below.
        /// </summary>
        private int m_iControlWidth;
        private int m_iControlHeight;
        /// <summary>
        /// Column and row counts of child slots; they are protected, so a subclass that changes
        /// them directly must call UpdateSize itself.
        /// </summary>
        protected int m_iHorizControlCount;
        protected int m_iVertControlCount;
        private SplitContainer splitContainer1;
        private CheckBox chkBoxTitle;
        private FlowLayoutPanel flowLayoutPanel1;
        private GroupBox groupBox1;
        private System.ComponentModel.Container components;
        
        /// <summary>
        /// Add and remove are Synchronized, so each locks on this instance while it combines or
        /// removes the handler.
        /// </summary>
        public event EventHandler ControlsEnabledChanged {
             [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
             add { m_evControlsEnabledChanged = (EventHandler) System.Delegate.Combine (m_evControlsEnabledChanged, value); }
             [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
             remove { m_evControlsEnabledChanged = (EventHandler) System.Delegate.Remove (m_evControlsEnabledChanged, value); }
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ControlsEnabledChanged (object oSender, System.EventArgs evArgs)
        {
             // Copies the delegate to a local so that a handler removed between the null check and
             // the call cannot leave a null delegate to invoke.
             EventHandler e = m_evControlsEnabledChanged;
             if (e != null) {
                 e (oSender, evArgs);
             }
        }
        
        /// <summary>
        /// InitializeComponent must come first because UpdateSize reads splitContainer1.Panel1. The
        /// box starts unchecked, so setting Checked last fires CheckedChanged once during
        /// construction, before any caller can subscribe.
        /// </summary>
        public RxGroup()
            {//Begin constructor RxGroup.RxGroup
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();
                
                // Add any constructor code after InitializeComponent call
                ControlWidth  = 245;
                ControlHeight  = 40;
                m_iHorizControlCount  = 1;
                m_iVertControlCount  = 1;
                // With the defaults, a 25-pixel Panel1 (its SplitterDistance) and the 1-pixel
                // splitter, this gives 245*1+26+8 = 279 wide by 40*1+20 = 60 high.
                UpdateSize();
                chkBoxTitle.Checked  = true;
            }//End constructor RxGroup.RxGroup

        
        /// <summary>
        /// Reuses the check box's ThreeState flag as the fixed marker, so the getter reads it back
        /// directly.
        /// </summary>
        public bool FixedEnableState
            {//Begin property RxGroup.FixedEnableState.get
                get  {//Begin RxGroup.FixedEnableState.get
                        return  chkBoxTitle.ThreeState;
                        
                        
                    }//End RxGroup.FixedEnableState.get
                    set  {//Begin RxGroup.FixedEnableState.set
                        chkBoxTitle.ThreeState  = value;
                        // Both Indeterminate and Checked count as Checked. CheckedChanged, and
                        // with it the panel enabling and the event, therefore runs only if the box
                        // was unchecked before. The disabled box then ignores user clicks.
                        chkBoxTitle.CheckState  = value ? CheckState.Indeterminate : CheckState.Checked;
                        chkBoxTitle.Enabled  = !value;
                        
                        
                    }//End RxGroup.FixedEnableState.set
                
                }//End property RxGroup.FixedEnableState.get
            

        
        public bool ControlsEnabled
            {//Begin property RxGroup.ControlsEnabled.get
                get  {//Begin RxGroup.ControlsEnabled.get
                        return flowLayoutPanel1.Enabled;
                    
                    }//End RxGroup.ControlsEnabled.get
                    
                    
                    set  {//Begin RxGroup.ControlsEnabled.set
                        flowLayoutPanel1.Enabled  = value;
                        
                        // In the fixed state the box stays indeterminate, so no CheckedChanged
                        // fires and ControlsEnabledChanged is not raised. Otherwise, syncing the
                        // box fires the handler only when the value actually changes; the handler
                        // then sets the panel again and raises the event.
                        if (!chkBoxTitle.ThreeState)
                            {//Begin branch RxGroup.ControlsEnabled.set.0
                                chkBoxTitle.Checked  = value;
                                
                                
                            }//End branch RxGroup.ControlsEnabled.set.0
                        
                        
                    }//End RxGroup.ControlsEnabled.set
                
                }//End property RxGroup.ControlsEnabled.get
            

        
        /// <summary>
        /// Children added here land in the right-hand flow panel and are enabled or disabled with
        /// it; they wrap within the size UpdateSize gives the control.
        /// </summary>
        public Control.ControlCollection FlowControls
            {//Begin property RxGroup.FlowControls.get
                get  {//Begin RxGroup.FlowControls.get
                        return flowLayoutPanel1.Controls;
                    
                    }//End RxGroup.FlowControls.get
                
                }//End property RxGroup.FlowControls.get
            

        
        /// <summary>
        /// Setting ControlWidth or ControlHeight does not resize the control. The values are used
        /// at the next UpdateSize call, such as the one the ControlCount setter makes.
        /// </summary>
        public int ControlWidth
            {//Begin property RxGroup.ControlWidth.get
                get  {//Begin RxGroup.ControlWidth.get
                        return  m_iControlWidth;
                        
                        
                    }//End RxGroup.ControlWidth.get
                    set  {//Begin RxGroup.ControlWidth.set
                        m_iControlWidth = value;
                        
                        
                    }//End RxGroup.ControlWidth.set
                
                }//End property RxGroup.ControlWidth.get
            

        
        public int ControlHeight
            {//Begin property RxGroup.ControlHeight.get
                get  {//Begin RxGroup.ControlHeight.get
                        return  m_iControlHeight;
                        
                        
                    }//End RxGroup.ControlHeight.get
                    set  {//Begin RxGroup.ControlHeight.set
                        m_iControlHeight = value;
                        
                        
                    }//End RxGroup.ControlHeight.set
                
                }//End property RxGroup.ControlHeight.get
            

        
        /// <summary>
        /// The Size is a pair, with columns in Width and rows in Height, not pixels. For example,
        /// (2, 3) with the defaults and a 25-pixel Panel1 yields 245*2+34 = 524 by 40*3+20 = 140
        /// pixels.
        /// </summary>
        public Size ControlCount
            {//Begin property RxGroup.ControlCount.get
                get  {//Begin RxGroup.ControlCount.get
                        return new Size (m_iHorizControlCount, m_iVertControlCount);
                        
                    }//End RxGroup.ControlCount.get
                    set  {//Begin RxGroup.ControlCount.set
                        m_iHorizControlCount  = value.Width;
                        m_iVertControlCount  = value.Height;
                        UpdateSize();
                        
                        
                    }//End RxGroup.ControlCount.set
                
                }//End property RxGroup.ControlCount.get
            

        
        /// <summary>
        /// The caption is stored on the inner group box; the control's own base Text is not read or
        /// written here.
        /// </summary>
        public override string Text
            {//Begin property RxGroup.Text.get
                get  {//Begin RxGroup.Text.get
                        return  groupBox1.Text;
                        
                        
                    }//End RxGroup.Text.get
                    
                    
                    set  {//Begin RxGroup.Text.set
                        groupBox1.Text  = value;
                        
                        
                    }//End RxGroup.Text.set
                
                }//End property RxGroup.Text.get

        
        /// <summary>
        /// The try/finally makes sure the base control and its child controls are disposed even if
        /// disposing the components container throws.
        /// </summary>
        protected override void Dispose(bool disposing)
            {//Begin method RxGroup.Dispose
                if (disposing)
                    {//Begin branch RxGroup.Dispose.0
                        try
                            {//Begin try RxGroup.Dispose.0.0
                                if (components != null)
                                    {//Begin branch RxGroup.Dispose.0.0.1
                                        components.Dispose();
                                    }//End branch RxGroup.Dispose.0.0.1
                                
                            }//End try RxGroup.Dispose.0.0
                            finally
                                {//Begin finally RxGroup.Dispose.0.0
                                    base.Dispose(true);
                                }//End finally RxGroup.Dispose.0.0
                            
                    }//End branch RxGroup.Dispose.0
                    else
                    base.Dispose(false);
                    
                    
                }//End method RxGroup.Dispose
            
        protected void UpdateSize()
            {//Begin method RxGroup.UpdateSize
                // Panel1's width is read at call time, so the check box strip's current width is
                // included.
                Size = new Size (ControlWidth * m_iHorizControlCount + (splitContainer1.Panel1.Width + splitContainer1.SplitterWidth) + 8,
                                 ControlHeight * m_iVertControlCount + 20);
                
                // Performs pending layout on the flow panel so its children rewrap to the new size
                // right away.
                flowLayoutPanel1.ResumeLayout(true);
                
                
            }//End method RxGroup.UpdateSize
        
        /// <summary>
        /// Nests the group box (filling the control) and the split container (filling the group
        /// box), with a fixed, non-draggable Panel1 for the check box and Panel2 for the flow
        /// panel. AutoScaleMode None keeps the pixel sizes set by UpdateSize unscaled.
        /// </summary>
        private void InitializeComponent()
            {//Begin method RxGroup.InitializeComponent
                splitContainer1 = new SplitContainer();
                chkBoxTitle = new CheckBox();
                flowLayoutPanel1 = new FlowLayoutPanel();
                groupBox1 = new GroupBox();
                ((System.ComponentModel.ISupportInitialize)this.splitContainer1).BeginInit();
                this.splitContainer1.Panel1.SuspendLayout();
                this.splitContainer1.Panel2.SuspendLayout();
                this.splitContainer1.SuspendLayout();
                this.groupBox1.SuspendLayout();
                this.SuspendLayout();
                
                // 
                // splitContainer1
                // 
                this.splitContainer1.Dock = DockStyle.Fill;
                this.splitContainer1.FixedPanel = FixedPanel.Panel1;
                this.splitContainer1.IsSplitterFixed = true;
                this.splitContainer1.Location = new Point (3, 18);
                this.splitContainer1.Name = "splitContainer1";
                // 
                // splitContainer1.Panel1
                // 
                this.splitContainer1.Panel1.Controls.Add (this.chkBoxTitle);
                this.splitContainer1.Panel1MinSize = 20;
                // 
                // splitContainer1.Panel2
                // 
                this.splitContainer1.Panel2.Controls.Add (this.flowLayoutPanel1);
                this.splitContainer1.Panel2MinSize = 20;
                this.splitContainer1.Size = new Size (288, 89);
                this.splitContainer1.SplitterDistance = 25;
                this.splitContainer1.SplitterWidth = 1;
                this.splitContainer1.TabIndex = 1;
                // 
                // chkBoxTitle
                // 
                this.chkBoxTitle.AutoSize = true;
                this.chkBoxTitle.Font  = new Font ("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
                this.chkBoxTitle.Location = new Point (3, 0);
                this.chkBoxTitle.Margin = new Padding (0);
                this.chkBoxTitle.Name = "chkBoxTitle";
                this.chkBoxTitle.Size = new Size (15, 14);
                this.chkBoxTitle.TabIndex = 1;
                this.chkBoxTitle.UseVisualStyleBackColor = true;
                this.chkBoxTitle.CheckedChanged += new EventHandler (this.chkBoxTitle_CheckedChanged);
                // 
                // flowLayoutPanel1
                // 
                this.flowLayoutPanel1.Dock = DockStyle.Fill;
                this.flowLayoutPanel1.Location = new Point (0, 0);
                this.flowLayoutPanel1.Name = "flowLayoutPanel1";
                this.flowLayoutPanel1.Size = new Size (262, 89);
                this.flowLayoutPanel1.TabIndex = 0;
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.Add (this.splitContainer1);
                this.groupBox1.Dock = DockStyle.Fill;
                this.groupBox1.Location = new Point (0, 0);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new Size (294, 110);
                this.groupBox1.TabIndex = 2;
                this.groupBox1.TabStop = false;
                this.groupBox1.Text = "Text";
                // 
                // RxGroup
                // 
                this.AutoScaleMode = AutoScaleMode.None;
                this.BackColor = SystemColors.Control;
                this.Controls.Add (this.groupBox1);
                this.Font  = new Font ("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                this.Name = "RxGroup";
                this.Size = new Size (294, 110);
                this.splitContainer1.Panel1.ResumeLayout (false);
                this.splitContainer1.Panel1.PerformLayout();
                this.splitContainer1.Panel2.ResumeLayout (false);
                ((System.ComponentModel.ISupportInitialize)this.splitContainer1).EndInit();
                this.splitContainer1.ResumeLayout (false);
                this.groupBox1.ResumeLayout (false);
                this.ResumeLayout (false);
                
                
            }//End method RxGroup.InitializeComponent
        
        /// <summary>
        /// Runs for user clicks and for programmatic Checked changes from the constructor,
        /// FixedEnableState and ControlsEnabled; the event is raised with this control as sender.
        /// </summary>
        private void chkBoxTitle_CheckedChanged(object sender, EventArgs e)
            {//Begin method RxGroup.chkBoxTitle_CheckedChanged
                flowLayoutPanel1.Enabled  = chkBoxTitle.Checked;
                
                raise_ControlsEnabledChanged (this, new EventArgs());
                
                
            }//End method RxGroup.chkBoxTitle_CheckedChanged


    }//End class RxGroup

}//End namespace RxNET.GUI
