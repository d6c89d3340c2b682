/*
 * Unit tests that feed key names to CalculatorLogic.PressButton one at a time and compare the
 * formatted display string. They cover percent, error and overflow locking, the editing keys, tax
 * and number formatting.
 */
using Xunit;

namespace FullScrCalc.Tests
{
	/// <summary>The rules of CalculatorLogic that the window's jobs rest on.</summary>
	public class LogicTests
	{
		static CalculatorLogic Enter( CalculatorLogic calc, params string[] keys )
		{
			foreach( string key in keys ) calc.PressButton( key );
			return calc;
		}

		static string Shown( CalculatorLogic calc )
		{
			return calc.GetCurrentValueString( true );
		}

		[Fact]
		public void Percent_FollowsTheOperator()
		{
			// Percent takes the second operand as a percentage of the first. So 35 + 5% = 35 +
			// 1.75 = 36.75, 35 - 5% = 33.25, 35 * 5% = 1.75 and 35 / 5% = 35 / 0.05 = 700; with no
			// second operand, % changes nothing.
			Assert.Equal( "36.75", Shown( Enter( new CalculatorLogic(), "3", "5", "+", "5", "%" ) ) );
			Assert.Equal( "33.25", Shown( Enter( new CalculatorLogic(), "3", "5", "-", "5", "%" ) ) );
			Assert.Equal( "1.75", Shown( Enter( new CalculatorLogic(), "3", "5", "*", "5", "%" ) ) );
			Assert.Equal( "700", Shown( Enter( new CalculatorLogic(), "3", "5", "/", "5", "%" ) ) );
			Assert.Equal( "35 +", Shown( Enter( new CalculatorLogic(), "3", "5", "+", "%" ) ) );
		}

		[Fact]
		public void ErrorsAndOverflow_LockUntilClear()
		{
			// "." alone is a zero entry, so this divides by zero.
			CalculatorLogic calc = Enter( new CalculatorLogic(), "1", "/", ".", "=" );
			Assert.True( calc.IsError() );
			Assert.Equal( "Error!", Shown( calc ) );
			Enter( calc, "C" );
			Assert.False( calc.IsError() );

			calc.SetFigure( 3 );
			// With three figures the fourth 9 is not taken. Then 999 * 2 = 1998 needs four figures
			// and sets the overflow flag, which digits, operators, BS and TaxIn leave set and CE
			// clears.
			Enter( calc, "9", "9", "9", "9" );
			Assert.Equal( "999", Shown( calc ) );
			Enter( calc, "*", "2", "=" );
			Assert.True( calc.IsOverFlow() );
			Enter( calc, "5", "+", "BS", "TaxIn" );
			Assert.True( calc.IsOverFlow() );
			Enter( calc, "CE", "5" );
			Assert.False( calc.IsOverFlow() );
			Assert.Equal( "5", Shown( calc ) );

			// the minus sign is not counted as a digit
			Assert.False( Enter( new CalculatorLogic(), "0", "-", "9", "9", "9", "=" ).IsOverFlow() );
			Assert.False( calc.SetFigure( 0 ) );
		}

		[Fact]
		public void Editing_BackSpaceClearEntrySignAndRepeat()
		{
			CalculatorLogic calc = Enter( new CalculatorLogic(), "1", "2", "+", "3", "4", "BS" );
			Assert.Equal( "12 + 3", Shown( calc ) );
			// The first BS removes the 3, the second removes the pending +.
			Enter( calc, "BS", "BS" );
			Assert.Equal( "12", Shown( calc ) );
			// After CE drops the 005 entry, 2 completes 12 * 2 = 24. A second = repeats * 2 to
			// give 48, and BS on that result leaves 4.
			Enter( calc, "*", "0", "0", "5", "CE", "2", "=" );
			Assert.Equal( "24", Shown( calc ) );
			Enter( calc, "=" );
			Assert.Equal( "48", Shown( calc ) );
			Enter( calc, "BS" );
			Assert.Equal( "4", Shown( calc ) );
			Assert.True( calc.ReverseValue() );
			Enter( calc, "." , "5", "." );
			Assert.Equal( "-4.5", Shown( calc ) );
			Enter( calc, "C", "." );
			Assert.Equal( "0.", calc.GetCurrentValueString( false ) );
			// After C there is no value to negate, and ReverseValue reports false.
			Assert.False( Enter( calc, "C" ).ReverseValue() );
		}

		[Fact]
		public void SecondOperand_TakesZeroButNoLeadingZero()
		{
			Assert.Equal( "0", Shown( Enter( new CalculatorLogic(), "5", "*", "0", "=" ) ) );
			// The leading 0 of 07 is dropped, so 5 + 7 = 12.
			Assert.Equal( "12", Shown( Enter( new CalculatorLogic(), "5", "+", "0", "7", "=" ) ) );
			Assert.True( Enter( new CalculatorLogic(), "5", "/", "0", "=" ).IsError() );
		}

		[Fact]
		public void Tax_AppliesOnlyWhereTheRulesAllow()
		{
			CalculatorLogic calc = new CalculatorLogic();
			calc.SetSepndingTaxRate( 10 );
			// At 10%, TaxIn gives 200 * 1.1 = 220 and TaxEx divides back to 200. With + pending
			// and no second operand, TaxIn still acts on the first operand; once 5 is entered it
			// is refused and the display is unchanged.
			Enter( calc, "2", "0", "0", "TaxIn" );
			Assert.Equal( "220", Shown( calc ) );
			Enter( calc, "TaxEx" );
			Assert.Equal( "200", Shown( calc ) );
			Enter( calc, "+", "TaxIn" );
			Assert.Equal( "220", Shown( calc ) );
			Enter( calc, "+", "5" );
			Assert.False( calc.CanCalcurateSpendingTax() );
			Enter( calc, "TaxIn" );
			Assert.Equal( "220 + 5", Shown( calc ) );

			calc.SetDisplayMode( 1 );
			// In display mode 1, 9 with + pending becomes 9 * 1.1 = 9.9.
			Enter( calc, "C", "9", "+", "TaxIn" );
			Assert.Equal( "9.9", Shown( calc ) );
		}

		[Fact]
		public void Format_CommasAndDecimals()
		{
			CalculatorLogic calc = new CalculatorLogic();
			int digits;
			Assert.Equal( "-1,234,567.5", calc.ToFormatedString( "-1234567.500", out digits, true ) );
			Assert.Equal( "123", calc.FormatDecimalPointPart( "123.000" ) );
			calc.SetDecimalPoint( 2 );
			// With two decimal places 1.239 becomes 1.23, so extra digits are cut, not rounded.
			Assert.Equal( "1.23", calc.ToFormatedString( "1.239", out digits, false ) );
			calc.Set3Kamma( false );
			Assert.Equal( "1234567", calc.ToFormatedString( "1234567", out digits, false ) );
		}
	}
}
