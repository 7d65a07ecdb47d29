// Stand-in for Himsa.Noah.Modules (the Noah module SDK): the Noah client, i.e. the patient
// record the host holds for the current patient (read from patient.xml in the host folder).
using System;
using System.Collections.Generic;

namespace Himsa.Noah.Modules.Client
{
	public class Client
	{
		public int Id { get; set; }
		public string FirstName { get; set; } = "";
		public string MiddleName { get; set; } = "";
		public string LastName { get; set; } = "";
		public DateTime BirthDate { get; set; }
		/// <summary>0 = male, 1 = female.</summary>
		public int Gender { get; set; }
		public string Salutation { get; set; } = "";
		public string Address1 { get; set; } = "";
		public string City { get; set; } = "";
		public string PostalCode { get; set; } = "";
		public string Country { get; set; } = "";
		public string MobileTelephone { get; set; } = "";
		public string Email { get; set; } = "";
		public string SSNumber { get; set; } = "";
		public string Insurance1 { get; set; } = "";
		public string Insurance2 { get; set; } = "";
		public string Number { get; set; } = "";
		public string Other1 { get; set; } = "";
		public string Other2 { get; set; } = "";
		public List<Session> Sessions { get; } = new List<Session>();
	}

}
