using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

namespace RxNET.GUI
{//Begin namespace RxNET.GUI
    /// <summary>
    /// A button that swaps ImageIndex between three indices into its ImageList as the pointer
    /// enters, presses, releases and leaves.
    /// </summary>
    public class RxIconButton : Button
        {//Begin class RxIconButton
            /// <summary>
            /// All three indices start at 0, so every state shows the same image until they are
            /// set.
            /// </summary>
            private int m_iImageIndexNormal;
            private int m_iImageIndexHover;
            private int m_iImageIndexPressed;
            
            public RxIconButton()
            {//Begin constructor RxIconButton.RxIconButton
            	MouseDown += new MouseEventHandler(OnButMouseDown);
            	MouseUp += new MouseEventHandler(OnButMouseUp);
            	MouseEnter += new EventHandler(OnButMouseEnter);
            	MouseLeave += new EventHandler(OnButMouseLeave);
            	
                // Flat with no border and with transparent press and hover colors, so the image
                // swap is the only visual feedback.
                Text = "";
            	FlatStyle = FlatStyle.Flat;
            	FlatAppearance.BorderSize = 0;
                FlatAppearance.MouseDownBackColor = Color.Transparent;
                FlatAppearance.MouseOverBackColor = Color.Transparent;
                AutoSize = true;
            }//End constructor RxIconButton.RxIconButton
            //*************************
            protected void OnButMouseDown(Object oSender, MouseEventArgs evArgs)
            {//Begin method RxIconButton.OnButMouseDown
                ImageIndex = ImageIndexPressed;
            }//End method RxIconButton.OnButMouseDown
            //*************************
            protected void OnButMouseUp(Object oSender, MouseEventArgs evArgs)
            {//Begin method RxIconButton.OnButMouseUp
                // The button captures the mouse on press, so MouseUp arrives here even when the
                // button is released outside. Location is in client coordinates, so the
                // containment test picks the hover or the normal index.
                Point pMousePos = evArgs.Location;
                Rectangle recClientRect = ClientRectangle;
            
                if (recClientRect.Contains(pMousePos))
                    ImageIndex = ImageIndexHover;
                else
                    ImageIndex = ImageIndexNormal;
            }//End method RxIconButton.OnButMouseUp
            //*************************
            protected void OnButMouseEnter(Object oSender, EventArgs evArgs)
            {//Begin method RxIconButton.OnButMouseEnter
                ImageIndex = ImageIndexHover;
            }//End method RxIconButton.OnButMouseEnter
            //*************************
            protected void OnButMouseLeave(Object oSender, EventArgs evArgs)
            {//Begin method RxIconButton.OnButMouseLeave
                ImageIndex = ImageIndexNormal;
            }//End method RxIconButton.OnButMouseLeave
            
            /// <summary>
            /// Setting an index does not change the shown image. It applies at the next matching
            /// mouse event.
            /// </summary>
            public int ImageIndexNormal
            {//Begin method RxIconButton.ImageIndexNormal
                get
                {//Begin property RxIconButton.m_iImageIndexNormal.get
                    return m_iImageIndexNormal;
                    
                }//End property RxIconButton.m_iImageIndexNormal.get
            
                set
                {//Begin property RxIconButton.m_iImageIndexNormal.set
                    m_iImageIndexNormal = value;
                     
                }//End property RxIconButton.m_iImageIndexNormal.set
            
            }//End method RxIconButton.ImageIndexNormal
            
            public int ImageIndexHover
            {//Begin method RxIconButton.ImageIndexHover
                get
                {//Begin property RxIconButton.m_iImageIndexHover.get
                    return m_iImageIndexHover;
                    
                }//End property RxIconButton.m_iImageIndexHover.get
            
                set
                {//Begin property RxIconButton.m_iImageIndexHover.set
                    m_iImageIndexHover = value;
                     
                }//End property RxIconButton.m_iImageIndexHover.set
            
            }//End method RxIconButton.ImageIndexHover
            
            public int ImageIndexPressed
            {//Begin method RxIconButton.ImageIndexPressed
                get
                {//Begin property RxIconButton.m_iImageIndexPressed.get
                    return m_iImageIndexPressed;
                    
                }//End property RxIconButton.m_iImageIndexPressed.get
            
                set
                {//Begin property RxIconButton.m_iImageIndexPressed.set
                    m_iImageIndexPressed = value;
                     
                }//End property RxIconButton.m_iImageIndexPressed.set
            
            }//End method RxIconButton.ImageIndexPressed

        }//End class RxIconButton

}//End namespace RxNET.GUI
