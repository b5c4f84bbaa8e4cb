using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace RxNET.GUI
{//Begin namespace RxNET.GUI
    /// <summary>
    /// Same scheme as RxIconButton, but it swaps the Image itself rather than an ImageList index. A
    /// null image shows none.
    /// </summary>
    public class RxImageButton : Button
        {//Begin class RxImageButton
            private Image m_imgNormal;
            private Image m_imgOver;
            private Image m_imgPressed;
            
            public RxImageButton()
            {//Begin constructor RxImageButton.RxImageButton
            	MouseDown += new MouseEventHandler(OnButMouseDown);
            	MouseUp += new MouseEventHandler(OnButMouseUp);
            	MouseEnter += new EventHandler(OnButMouseEnter);
            	MouseLeave += new EventHandler(OnButMouseLeave);
            	
                Text = "";
            	FlatStyle = FlatStyle.Flat;
            	FlatAppearance.BorderSize = 0;
                // A transparent back color lets the parent's background show around the image.
                BackColor = Color.Transparent;
                FlatAppearance.MouseDownBackColor = Color.Transparent;
                FlatAppearance.MouseOverBackColor = Color.Transparent;
                AutoSize = true;
            }//End constructor RxImageButton.RxImageButton
            //*************************
            protected void OnButMouseDown(Object oSender, MouseEventArgs evArgs)
            {//Begin method RxImageButton.OnButMouseDown
                Image = ImagePressed;
            }//End method RxImageButton.OnButMouseDown
            //*************************
            protected void OnButMouseUp(Object oSender, MouseEventArgs evArgs)
            {//Begin method RxImageButton.OnButMouseUp
                // Mouse capture sends the release here even outside the button. The
                // client-rectangle test chooses between the over and normal images.
                Point pMousePos = evArgs.Location;
                Rectangle recClientRect = ClientRectangle;
            
                if (recClientRect.Contains(pMousePos))
                    Image = ImageOver;
                else
                    Image = ImageNormal;
            }//End method RxImageButton.OnButMouseUp
            //*************************
            protected void OnButMouseEnter(Object oSender, EventArgs evArgs)
            {//Begin method RxImageButton.OnButMouseEnter
                Image = ImageOver;
            }//End method RxImageButton.OnButMouseEnter
            //*************************
            protected void OnButMouseLeave(Object oSender, EventArgs evArgs)
            {//Begin method RxImageButton.OnButMouseLeave
                Image = ImageNormal;
            }//End method RxImageButton.OnButMouseLeave
            
            /// <summary>
            /// The setter only stores the image. The button keeps showing its current Image until
            /// the pointer leaves or is released outside. DefaultValue null keeps unset images out
            /// of designer code. Images are held by reference and never disposed by this class.
            /// </summary>
            [DefaultValue (typeof (Image), "null"), EditorBrowsable (EditorBrowsableState.Always), Category ("Appearance"), Browsable (true), Description ("Image Normal")]
            public Image ImageNormal
            {//Begin method RxImageButton.ImageNormal
                get
                {//Begin property RxImageButton.m_imgNormal.get
                    return m_imgNormal;
                    
                }//End property RxImageButton.m_imgNormal.get
                
                
                set
                {//Begin property RxImageButton.m_imgNormal.set
                    m_imgNormal = value;
                    
                    
                }//End property RxImageButton.m_imgNormal.set
            
            }//End method RxImageButton.ImageNormal
            
            /// <summary>
            /// Shown on mouse enter and on release inside the button.
            /// </summary>
            [DefaultValue (typeof (Image), "null"), Browsable (true), Description ("Image Over"), EditorBrowsable (EditorBrowsableState.Always), Category ("Appearance")]
            public Image ImageOver
            {//Begin method RxImageButton.ImageOver
                get
                {//Begin property RxImageButton.m_imgOver.get
                    return m_imgOver;
                    
                }//End property RxImageButton.m_imgOver.get
            
                
                set
                {//Begin property RxImageButton.m_imgOver.set
                    m_imgOver = value;
                    
                    
                }//End property RxImageButton.m_imgOver.set
            
            }//End method RxImageButton.ImageOver
            
            /// <summary>
            /// Shown from mouse press until release.
            /// </summary>
            [DefaultValue (typeof (Image), "null"), Category ("Appearance"), Description ("Image Pressed"), Browsable (true), EditorBrowsable (EditorBrowsableState.Always)]
            public Image ImagePressed
            {//Begin method RxImageButton.ImagePressed
                get
                {//Begin property RxImageButton.m_imgPressed.get
                    return m_imgPressed;
                    
                }//End property RxImageButton.m_imgPressed.get
            
                
                set
                {//Begin property RxImageButton.m_imgPressed.set
                    m_imgPressed = value;
                    
                    
                }//End property RxImageButton.m_imgPressed.set
            
            }//End method RxImageButton.ImagePressed

        }//End class RxImageButton

}//End namespace RxNET.GUI
