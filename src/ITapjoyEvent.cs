/*
 * Callback contract for a sent TapjoyEvent: on success it reports whether content is available,
 * and on failure it passes an error string.
 */
using UnityEngine;

public interface ITapjoyEvent
{
	void SendEventSucceeded (TapjoyEvent tapjoyEvent, bool contentIsAvailable);
	void SendEventFailed (TapjoyEvent tapjoyEvent, string error);
}
