/*
 * Keeps one date-time value in step with two pickers, one for the date and one for the time.
 * Setting DateTime updates both pickers. A change in either picker copies its value to the other
 * picker and to the stored value.
 */
using System;
using System.Windows.Forms;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms
{
	public class DateTimeState
	{
		#region Fields

		private DateTime dateTime = DateTime.Now;
		private	DateTimePicker dtDate = new DateTimePicker();
		private DateTimePicker dtTime = new DateTimePicker();
		#endregion

		#region Properties

		public DateTime DateTime
		{
			get
			{
				return this.dateTime;
			}

			set
			{
				this.dateTime = value;
				this.dtDate.Value = value;
				this.dtTime.Value = value;
			}
		}

		public DateTimePicker DatePicker
		{
			get
			{
				return this.dtDate;
			}
		}

		public DateTimePicker TimePicker
		{
			get
			{
				return this.dtTime;
			}
		}
		#endregion

		#region Constructors

		public DateTimeState()
		{
			dtDate.ValueChanged += new EventHandler(DateTimePickerDateValueChanged);
			dtTime.ValueChanged += new EventHandler(DateTimePickerTimeValueChanged);
		}

		#endregion
		
		#region Event handlers

		private void DateTimePickerDateValueChanged(Object sender, EventArgs e)
		{
			DateTimePicker picker = (DateTimePicker) sender;
			// Setting the other picker can run that picker's handler, which copies the same value
			// back here and stores it again.
			dtTime.Value = picker.Value;
			this.dateTime = picker.Value;
		}

		private void DateTimePickerTimeValueChanged(Object sender, EventArgs e)
		{
			DateTimePicker picker = (DateTimePicker) sender;
			dtDate.Value = picker.Value;
			this.dateTime = picker.Value;
		}


		#endregion

	}
}
