/*
 * A single message type, Server, with the fixed value 10.
 */
namespace Math.Shared.Model
{
    public enum ImMessageType
    {
        Server = 10
    }
}
