using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Dorvodor.Companion.Controls
{
	/// <summary>
	/// A custom line control drawn on the screen with a gradient fill
	/// </summary>
	public partial class Line : Control
	{
		#region Private member variables
		/// <summary>
		/// Color.Empty in either colour means no gradient is drawn, only BackColor.
		/// </summary>
		private Color startColor;
		private Color endColor;
		private LinearGradientMode fillDirection;
		#endregion

		#region Construction and finalization...
		/// <summary>
		/// Initializes a new instance of the <see cref="Line"/> class.
		/// </summary>
		public Line()
		{
			InitializeComponent();

			// Default state
			startColor = Color.Empty;
			endColor = Color.Empty;
			fillDirection = LinearGradientMode.Horizontal;

			// Cannot focus line controls
			this.TabStop = false;
		}
		#endregion


		#region Public properties...
        /// <summary>   
        /// Property of the line for getting / setting start color 
        /// property
        /// </summary>   
        /// <returns>   Color type value</returns>   
        /// <value>      
        /// Set line start graddeint color
        ///  </value>
		[Category("Appearance"),
			 Description("Initial color of the background linear gradient")]
		public Color StartColor
		{
			get{ return startColor; }
			set
			{
				// Compared by ARGB value, so a named colour and its FromArgb twin count as equal
				// and do not trigger a repaint.
				if (startColor.ToArgb()!=value.ToArgb())
				{
					startColor = value;
					Invalidate(); 
				}//if (startColor.ToArgb()!=value.ToArgb())
			}
		}

        /// <summary>   
        /// Property of the line for getting / setting end color 
        /// property
        /// </summary>   
        /// <returns>   Color type value</returns>   
        /// <value>      
        /// Set line end graddeint color        ///  </value>
		[Category("Appearance"),
			 Description("Final color of the background linear gradient")]
		public Color EndColor
		{
			get{ return endColor; }
			set
			{
				if (endColor.ToArgb()!=value.ToArgb())
				{
					endColor = value;
					Invalidate(); 
				}//if (endColor.ToArgb()!=value.ToArgb())
			}
		}

		/// <summary>   
		/// Property of the line for getting / setting LinearGradientMode  
		///  property
		/// </summary>   
        /// <returns>   LinearGradientMode </returns>   
        /// <value>      
        /// Set line Linear gradient direction        /// 
		/// </value>
		[Category("Appearance"),
			 Description("The direction of the background fill")]
		public LinearGradientMode FillDirection
		{
			get{ return fillDirection; }
			set
			{
				if (fillDirection!=value)
				{
					fillDirection = value; 
					Invalidate(); 
				}//if (fillDirection!=value)
			}
		}
		#endregion

		#region Drawing methods...
		/// <summary>
		/// Raises the paint event.
		/// </summary>
		/// <param name="e">E.</param>
		protected override void OnPaint( PaintEventArgs e )
		{
			// Draws the whole control into an off-screen bitmap, then copies only the clip
			// rectangle to the screen. Together with the empty OnPaintBackground this avoids
			// flicker.
			base.OnPaint(e);

			// Double buffer
			Bitmap buf = new Bitmap(Width,Height);

			// Graphics for double buffer
			using(Graphics g = Graphics.FromImage(buf))
			{
				g.Clear(BackColor);
				if (startColor!=Color.Empty && endColor!=Color.Empty)
				{
					// The brush covers ClientRectangle, so the gradient always runs edge to edge
					// of the control whatever part is being repainted.
					LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle,
												startColor,endColor,fillDirection);

					g.FillRectangle(brush, ClientRectangle);
					brush.Dispose();
				}//if (startColor!=Color.Empty && endColor!=Color.Empty)
			}
			
			// Draw on main graphics
			e.Graphics.DrawImage(buf, e.ClipRectangle, e.ClipRectangle, GraphicsUnit.Pixel);

			// Cleanup double buffer
			buf.Dispose();
		}

        /// <summary>   
        /// Skips painting the background portion, the paint event
        /// draws it
        /// </summary>   
        /// <param name="e">   The  paint event</param>   
        /// <returns>   void</returns>   

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Colors already drawn on the paint event
		}
        /// <summary>   
        /// This method redraws the control when it is resized, this method is called by 
        /// the system
        /// </summary>   
        /// <param name="e">   The  event structure</param>   
        /// <returns>   void</returns>   
        protected override void OnResize(EventArgs e)
		{
			// Because the gradient is sized to the client area, any size change needs a full
			// redraw.
			base.OnResize (e);

			// Redraw always when resized
			Invalidate();
		}

		/// <summary>
		/// Reset the fill direction
		/// </summary>
		private void ResetFillDirection()
		{
			// The designer finds Reset and ShouldSerialize pairs by name. The Properties window
			// can reset FillDirection, and Horizontal, the default, is not written into designer
			// code.
			FillDirection = LinearGradientMode.Horizontal;
		}

		/// <summary>
		/// Do we need to serialize the fill direction
		/// </summary>
		/// <returns></returns>
		private bool ShouldSerializeFillDirection()
		{
			return fillDirection != LinearGradientMode.Horizontal;			
		}
		#endregion
	}
}
