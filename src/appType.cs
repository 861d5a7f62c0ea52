/// <summary>
/// Names two build variants, each pairing a store with an edition.
/// </summary>
public enum AppType
{
	GooglePlay_iOsFree,
	Amazon_iOsFull
}
