/*
 * Exception type that carries only a message, for ChineseCalendar errors.
 */
using System;

namespace EVMETOR.Common
{
	/// <summary>
	/// ChineseCalendar异常类
	/// </summary>
	public class ChineseCalendarException:Exception
	{
		public ChineseCalendarException(string msg):base(msg)
		{}
	}
}
