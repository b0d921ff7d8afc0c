// A short example: prints the event table that NextGenEvents.MakeTheEvents builds, each event's
// index and label, then each option's label, four increments, steps and next event.
using System;

NextGenEvents.NGEvent[] events = NextGenEvents.MakeTheEvents();
for (int e = 0; e < events.Length; e++) {
	NextGenEvents.NGEvent ev = events[e];
	Console.WriteLine($"{e}. {ev.eventLabel.Replace('\n', ' ')}");
	for (int v = 0; v < ev.varCount; v++)
		Console.WriteLine($"   {v + 1}) {ev.varLabels[v]}: material/spiritual {ev.matSpirKoefIncs[v]}, science/sport {ev.scienSportKoefIncs[v]}, "
			+ $"funds {ev.fundsIncs[v]}, years {ev.yearsIncs[v]}, steps {ev.stepsIncs[v]}, next event {ev.nextEvents[v]}");
}
