/*
 * Splits NetMQ messages into address, topic and body frames, and builds topic-plus-body messages.
 */
using System.Text;
using NetMQ;

namespace Common;

public static class NetMqMessageExtensions
{
    public static void Parse(this NetMQMessage message, out byte[] body, out string topic)
    {
        Parse(message, out body, out topic, out _);
    }
    public static void Parse(this NetMQMessage message, out byte[] body, out string topic, out string address)
    {
        address = string.Empty;
        // With three or more frames the address comes first; with two, topic then body; with one,
        // only the body, and the other parts stay empty.
        if (message.FrameCount > 2)
        {
            address = message.Pop().ConvertToString();
        }

        topic = string.Empty;
        if (message.FrameCount > 1)
        {
            topic = Encoding.UTF8.GetString(message.Pop().ToByteArray(returnNullForEmptyFrame: false));
        }

        body = message.Pop().ToByteArray(returnNullForEmptyFrame: false);
    }

    public static byte[] ToByteArray(this NetMQFrame frame, bool returnNullForEmptyFrame)
    {
        // The inner call resolves to the frame's own parameterless method, not to this overload.
        return returnNullForEmptyFrame && frame.IsEmpty ? null : frame.ToByteArray();
    }

    public static NetMQMessage CreateMessage(string topic, byte[] data)
    {
        var ret = new NetMQMessage(4);

        // An empty topic adds no frame, which Parse then reads back as an empty topic.
        if (!string.IsNullOrEmpty(topic))
        {
            ret.Append(topic);
        }

        ret.Append(data);
        return ret;
    }
}
