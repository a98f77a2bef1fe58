/*
 * Collects the frames of one client request and assembles them into the wire message. Parameters
 * are kept in the order they are added. Topic and token can be set at any point before
 * CreateMessage, which lays out an empty frame, the token if present, the parameters, and then the
 * topic name.
 */
using System;
using System.Text;
using Common;
using NetMQ;

namespace PhotoPresentation.Comms.Request
{
    public class Request
    {
        private NetMQMessage m_message = new NetMQMessage();
        private Topics? m_topic;
        private string m_token;

        public void AddParam()
        {
            m_message.AppendEmptyFrame();
        }

        public void AddParam(int param)
        {
            // int and long are sent as BitConverter bytes in the machine's byte order, 4 and 8
            // bytes long.
            m_message.Append(BitConverter.GetBytes(param));
        }

        public void AddParam(long param)
        {
            m_message.Append(BitConverter.GetBytes(param));
        }

        public void AddParam(string param)
        {
            m_message.Append(Encoding.UTF8.GetBytes(param));
        }

        public void AddParam(byte[] param)
        {
            m_message.Append(param);
        }

        public void SetTopic(Topics topic)
        {
            m_topic = topic;
        }

        public void SetToken(string token)
        {
            m_token = token;
        }

        public NetMQMessage CreateMessage()
        {
            if (!m_topic.HasValue)
            {
                throw new Exception("Nieustawiony topic.");
            }

            var msg = new NetMQMessage();
            msg.AppendEmptyFrame();
            // A null or whitespace token is left out entirely, so the server receives one frame
            // fewer.
            if (!string.IsNullOrWhiteSpace(m_token))
            {
                msg.Append(Encoding.UTF8.GetBytes(m_token));
            }
            foreach (var frame in m_message)
            {
                msg.Append(frame);
            }
            
            // The topic goes out as its enum name: for example, Topics.Logout becomes the UTF-8
            // text Logout.
            msg.Append(Encoding.UTF8.GetBytes(m_topic.ToString()));
            return msg;
        }
    }
}
