/// <summary>
/// The sender of a RequestMessage: the worker thread whose result is handed to the main thread.
/// </summary>
public interface IRequestMessage
{
}
