/*
 * Stores a coupler record as plain get/set properties over private fields: an integer index plus
 * the name, description, products, CoublerSN and MicSN strings. Nothing is validated or derived.
 */
namespace ATlib
{
	public class IEC_Coupler_class
	{
		private int _index;

		private string _name;

		private string _Description;

		private string _Products;

		private string _CoublerSN;

		private string _MicSN;

		public string MicSN
		{
			get
			{
				return _MicSN;
			}
			set
			{
				_MicSN = value;
			}
		}

		public string CoublerSN
		{
			get
			{
				return _CoublerSN;
			}
			set
			{
				_CoublerSN = value;
			}
		}

		public string Products
		{
			get
			{
				return _Products;
			}
			set
			{
				_Products = value;
			}
		}

		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				_Description = value;
			}
		}

		public int Index
		{
			get
			{
				return _index;
			}
			set
			{
				_index = value;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// Returns only the name, so string formatting of a coupler shows Name, and it returns null
		/// until Name is set.
		/// </summary>
		public override string ToString()
		{
			return _name;
		}
	}
}
