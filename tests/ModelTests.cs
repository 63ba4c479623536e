/*
 * Checks model on its own, with no scene: which name pairs it accepts, the result for one pair,
 * and the verdict text on each side of two band edges.
 */
using Xunit;

// The stand-in's scene is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ModelTests {
	[Fact]
	public void OnlyTwoRealNamesAreAccepted() {
		model m = new model();
		Assert.False(m.checkInputFromUsers("", "c"));
		Assert.False(m.checkInputFromUsers("ab", "hier eingeben"));
		Assert.True(m.checkInputFromUsers("ab", "c"));
	}

	[Fact]
	public void ResultSumsTheLettersAndStartsFromZeroEachTime() {
		model m = new model();
		// The second call is expected to give 96 again, so nothing carries over between calls.
		m.calaculateResult("ab", "c");
		Assert.Equal(96, m.getResult());
		m.calaculateResult("ab", "c");
		Assert.Equal(96, m.getResult());
	}

	[Fact]
	public void VerdictChangesAtTheBandEdges() {
		// The values 9 and 10 straddle one edge, and 79 and 80 straddle another.
		Assert.Equal("Vergiss es, ehrlich!", Verdict(9));
		Assert.Equal("Uiuiuiui... nicht gut!", Verdict(10));
		Assert.Equal(" Treffer!!", Verdict(79));
		Assert.Equal("Hauptgewinn! Sofort heiraten! ;-)", Verdict(80));
	}

	static string Verdict(int result) {
		model m = new model();
		m.setVal1(result - 2);
		m.calaculateResult("", "");
		return m.resultText();
	}
}
