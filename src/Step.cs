/*
 * Holds one step's number, caption and help text; the properties store whatever they are given
 * with no checks.
 */
namespace BelveVik.WirelessDesigner
{
	public class Step
	{
		string m_help;
		string m_caption;
		int m_number;

		public string Help
		{
			get
			{
				return m_help;
			}
			set
			{
				m_help = value;
			}
		}
		public string Caption
		{
			get
			{
				return m_caption;
			}
			set
			{
				m_caption = value;
			}
		}
		public int Number
		{
			get
			{
				return m_number;
			}
			set
			{
				m_number = value;
			}
		}
	}
}
