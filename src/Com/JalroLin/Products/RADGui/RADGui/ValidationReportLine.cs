using System;
using System.Collections;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	/// <summary>
	/// One line of the project validation report.
	/// </summary>
	public class ValidationReportLine
	{
		public enum MsgType
		{
			Title,
			Normal,
			Error
		}

		private string message;
		private MsgType type;

		public string Message
		{
			get { return message; }
		}

		public MsgType Type
		{
			get { return type; }
		}

		public ValidationReportLine(string message, MsgType type)
		{
			this.message = message;
			this.type = type;
		}
	}

	/// <summary>
	/// A collection of <see cref="ValidationReportLine"/> objects.
	/// </summary>
	[Serializable()]
	public class ValidationReportLineCollection : CollectionBase
	{
		public int Add(ValidationReportLine value)
		{
			return List.Add(value);
		}
	}
}
