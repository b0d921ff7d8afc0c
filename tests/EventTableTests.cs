/*
 * Checks the table that NextGenEvents.MakeTheEvents builds: its size, that every label is filled,
 * one option's values in full, the next event of one option over many builds, and that
 * NGEvent.Make throws for option numbers 0 and one past the count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class EventTableTests {

	[Fact]
	public void MakeTheEventsFillsEveryOptionOfTheTwentyOneEvents () {
		NextGenEvents.NGEvent[] events = NextGenEvents.MakeTheEvents();
		Assert.Equal(21, events.Length);
		foreach (NextGenEvents.NGEvent ev in events) {
			Assert.False(string.IsNullOrEmpty(ev.eventLabel));
			Assert.All(ev.varLabels, label => Assert.False(string.IsNullOrEmpty(label)));
		}
		// Option 3 of NGE20 lands in slot 2 with all its values.
		NextGenEvents.NGEvent theft = events[19];
		Assert.Equal(4, theft.varCount);
		// The tuple holds the label, then the material/spiritual, science/sport, funds, years and
		// steps increments, then the next event, so one failure shows all seven.
		Assert.Equal(("Нанять детектива", 0.3f, 0.0f, -200, 2, 1, -2),
			(theft.varLabels[2], theft.matSpirKoefIncs[2], theft.scienSportKoefIncs[2], theft.fundsIncs[2],
			 theft.yearsIncs[2], theft.stepsIncs[2], theft.nextEvents[2]));
	}

	[Fact]
	public void MoneyOptionOfNGE8LeadsTo9OnSomeBuildsAndToMinus2OnOthers () {
		var nextEvents = new HashSet<int>();
		// The set keeps only distinct values, so the assertion holds only if both -2 and 9 came up
		// in the 200 builds and no other value did.
		for (int build = 0; build < 200; build++) nextEvents.Add(NextGenEvents.MakeTheEvents()[7].nextEvents[2]);
		Assert.Equal(new[] { -2, 9 }, nextEvents.OrderBy(n => n));
	}

	[Fact]
	public void MakeThrowsForOptionZeroAndPastTheCount () {
		var ev = new NextGenEvents.NGEvent();
		ev.SetVars(2);
		// Option n goes to slot n - 1, so with two slots option 0 would be slot -1 and option 3
		// slot 2.
		Assert.Throws<IndexOutOfRangeException>(() => ev.Make(0, "", 0, 0, 0, 0, 0, 0));
		Assert.Throws<IndexOutOfRangeException>(() => ev.Make(3, "", 0, 0, 0, 0, 0, 0));
	}
}
