namespace packetAnalyzer
{
	/// <summary>
	/// Classifies a turn as a request, a response, a full exchange or invalid.
	/// </summary>
	public enum TurnDisposition {REQUEST, RESPONSE, FULL, INVALID};
	
	public enum TurnState {Request, Response, Complete};
}
