/*
 * Event data with a teacher ID, a selected flag and an IContact.
 */
using System;
using Wilma.Lib.V2.Models.Contracts;

namespace Wilma.Droid.Adapters
{
	public class TeacherSelectedArgs : EventArgs
	{
		public int TeacherID;
		public bool Selected;
		public IContact Contact;
	}
}
