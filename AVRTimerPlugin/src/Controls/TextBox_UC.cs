namespace AVRTimerPlugin.Controls
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Text.RegularExpressions;
	using System.ComponentModel;

	/// <summary>
	/// Double-clicking the control in the designer hooks up OnTextChangedEvent.
	/// </summary>
	[DefaultEvent("OnTextChangedEvent")]
	public class TextBox_UC : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.TextBox textBox1;

		private string _text;
		private bool _readOnly;
		private Color _backColor;
		private string _name;
		public delegate void OnTextChangedEventHandler (object sender, System.EventArgs e);

		[Category("Custom"), Description("Fired when TextBox text changed")]
		public event OnTextChangedEventHandler OnTextChangedEvent;

		public TextBox_UC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.textBox1 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.errorProvider1.SetIconAlignment(this.textBox1, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(128, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// TextBox_UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBox1);
			this.Name = "TextBox_UC";
			this.Size = new System.Drawing.Size(128, 22);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		// Controls set this flag when there is some error in value
		[Browsable (false)]
		public bool HasError
		{
			// Recomputed on every inner text change.
			get;
			set;
		}

		// Maximum allowed value
		[Category("Custom"), Description("Maximum value allowed")]
		public int MaxValue
		{
			get;
			set;
		}

		// Allow decimal point
		[Category("Custom"), Description("Allow decimal point")]
		public bool AllowDecimalPoint
		{
			get;
			set;
		}

		[Category("Custom"), Description("TextBox Text")]
		public override string Text
		{
			get
			{
				return _text;
			}
			set
			{
				//Control private member set
				_text = value;
				//Reflect to actual control
				textBox1.Text = _text;
			}
		}

		[Category("Custom"), Description("TextBox ReadOnly")]
		public bool ReadOnly
		{
			get
			{
				return _readOnly;
			}
			set
			{
				//Control private member set
				_readOnly = value;
				//Reflect to actual control
				textBox1.ReadOnly = _readOnly;
			}
		}

		[Category("Custom"), Description("TextBox BackColor")]
		public override Color BackColor
		{
			get
			{
				return _backColor;
			}
			set
			{
				//Control private member set
				_backColor = value;
				//Reflect to actual control
				textBox1.BackColor = _backColor;
			}
		}

		[Category("Custom"), Description("TextBox Name")]
		public new string Name
		{
			get
			{
				return _name;
			}
			set
			{
				//Control private member set
				_name = value;
				//Reflect to actual control
				textBox1.Name = _name;
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			//Reflect to actual control
			textBox1.Width = this.Width;
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			//Control private member set
			_text = textBox1.Text;

			if (ValidateInput ())
			{
				//forward the event to wrapper
				if (OnTextChangedEvent != null)
				{
					// The sender is the inner TextBox, not this control.
					OnTextChangedEvent(textBox1, new System.EventArgs ());
				}
			}
		}

		private bool ValidateInput()
		{
			bool bSts = true;
			Regex regEx = null;
			double doubleVal = 0;

			if (AllowDecimalPoint)
			{
				// Accepts digits with an optional single dot that must be followed by a digit,
				// e.g. "5", "12.5" and ".5" pass, while "5.", "" and "-1" fail. Trailing CR/LF is
				// tolerated.
				regEx = new Regex(@"^(?:\d+\.?\d+|\d*\.?\d+)[\r\n]*$");
			}
			else
			{
				// Only unsigned whole numbers pass, so a sign or a dot flags an error. Trailing
				// CR/LF is tolerated.
				regEx = new Regex(@"^(?:\d+)[\r\n]*$");
			}

			//match reg ex with text
			if (regEx.Match(textBox1.Text).Success == false)
			{
				//set error flag true
				HasError = true;
				//set error ui
				errorProvider1.SetError(this, "Error");
			}
			else
			{
				//is number
				if (double.TryParse (textBox1.Text, out doubleVal))
				{
					//no max check or less than max value
					if ((doubleVal <= MaxValue) || (MaxValue == 0))
					{
						//reset error flag
						HasError = false;
						//reset error ui
						errorProvider1.SetError(this, "");
					}
					else
					{
						//exceeds max value
						HasError = true;
						errorProvider1.SetError(this, "Error");
					}
				}
				else
				{
					//not number
					HasError = true;
					errorProvider1.SetError(this, "Error");
				}
			}
			return bSts;
		}
	}
}
