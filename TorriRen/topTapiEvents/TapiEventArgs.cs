/*
 * Declares the handler signatures for telephony events; each takes the raising object as sender
 * plus one argument type of its own, so a handler method must accept that argument type or a base
 * of it.
 */
namespace TorriRen.topTapiEvents
{
	/// <summary>
	/// Handler whose arguments are TapiMessageEventArgs, separate from the more specific call and
	/// device handlers below.
	/// </summary>
	public delegate void TapiMessageEventHandler(object sender, TapiMessageEventArgs e);


    public delegate void ACDAgentStateEventHandler(object sender, ACDAgentStateEventArgs e);

    public delegate void CallDataEventHandler(object sender, CallDataEventArgs e);

    public delegate void CallOriginEventHandler(object sender, CallOriginEventArgs e);

    public delegate void CallReasonEventHandler(object sender, CallReasonEventArgs e);

    public delegate void CallStateEventHandler(object sender, CallStateEventArgs e);

    public delegate void CalledIdEventHandler(object sender, CalledIdEventArgs e);

    public delegate void CallerIdEventHandler(object sender, CallerIdEventArgs e);

    /// <summary>
    /// The argument type here is spelled ChargeInfoEventAgrs, unlike the other EventArgs names, so
    /// handlers must declare that exact spelling.
    /// </summary>
    public delegate void ChargeInfoEventHandler(object sender, ChargeInfoEventAgrs e);

    public delegate void ConferenceEventHandler(object sender, ConferenceEventArgs e);

    public delegate void ConnectedIdEventHandler(object sender, ConnectedIdEventArgs e);

    public delegate void DigitGatheringEventHandler(object sender, DigitGatheringEventArgs e);

    public delegate void DigitMonitoringEventHandler(object sender, DigitMonitoringEventArgs e);

    /// <summary>
    /// Handlers from here through NumLinesOpenEventHandler are named for line events, apart from
    /// the phone-device handlers that follow.
    /// </summary>
    public delegate void LineDevStateEventHandler(object sender, LineDevStateEventArgs e);

    public delegate void LineForwardEventHandler(object sender, LineForwardEventArgs e);

    public delegate void LineOpenEventHandler(object sender, LineOpenEventArgs e);

    public delegate void LineRequestEventHandler(object sender, LineRequestEventArgs e);

    public delegate void MessageWaitEventHandler(object sender, MessageWaitEventArgs e);

    public delegate void NumLinesOpenEventHandler(object sender, NumLinesOpenEventArgs e);

    /// <summary>
    /// The five Phone handlers each take their own argument type, so a subscriber to one receives
    /// only that kind of data.
    /// </summary>
    public delegate void PhoneButtonEventHandler(object sender, PhoneButtonEventArgs e);

    public delegate void PhoneDisplayEventHandler(object sender, PhoneDisplayEventArgs e);

    public delegate void PhoneHookEventHandler(object sender, PhoneHookEventArgs e);

    public delegate void PhoneLampEventHandler(object sender, PhoneLampEventArgs e);

    public delegate void PhoneRingEventHandler(object sender, PhoneRingEventArgs e);

    /// <summary>
    /// RedirectingId and RedirectionId handlers differ by one syllable but take different argument
    /// types, so check which one an event uses.
    /// </summary>
    public delegate void RedirectingIdEventHandler(object sender, RedirectingIdEventArgs e);

    public delegate void RedirectionIdEventHandler(object sender, RedirectionIdEventArgs e);

    public delegate void RingingEventHandler(object sender, RingingEventArgs e);
}
