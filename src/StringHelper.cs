using System.Text;

public static class StringHelper
{
	private static readonly string[] Digits = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };
	private static readonly string[] Units = { "", "十", "百", "千" };

	/// <summary>
	/// Chinese numerals up to 9999: 12 is 十二, 20 is 二十, 105 is 一百零五, 1010 is 一千零一十.
	/// </summary>
	public static string GetChineseNumber(int number)
	{
		if (number == 0)
		{
			return Digits[0];
		}

		string digits = number.ToString();
		StringBuilder result = new StringBuilder();
		bool zero = false;
		for (int i = 0; i < digits.Length; i++)
		{
			int digit = digits[i] - '0';
			int unit = digits.Length - 1 - i;
			if (digit == 0)
			{
				zero = true;
				continue;
			}

			if (zero)
			{
				result.Append(Digits[0]);
				zero = false;
			}

			// A leading ten is read without its one: 十二, not 一十二.
			if (digit != 1 || unit != 1 || i != 0)
			{
				result.Append(Digits[digit]);
			}
			result.Append(Units[unit]);
		}
		return result.ToString();
	}
}
