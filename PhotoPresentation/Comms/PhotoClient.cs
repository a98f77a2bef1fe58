/*
 * Sends requests to the server over a NetMQ dealer socket and turns the multipart replies into
 * typed results or exceptions. Connect must run first, because it creates the socket. Public calls
 * build a Request, and the async helpers run the blocking send-and-receive on a pool thread under
 * one lock, so only one exchange uses the socket at a time. The first frame of a reply is a
 * serialized status. On failure the next frame may hold error details, and on success the
 * remaining frames are the payload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Common;
using Common.Auth;
using Common.Models;
using Common.Models.List;
using Common.Models.Photo;
using Common.Utils;
using NetMQ;
using NetMQ.Sockets;
using PhotoPresentation.Comms.Request;

namespace PhotoPresentation.Comms
{
    public partial class PhotoClient : IDisposable
    {
        private readonly string _address;
        private DealerSocket _socket;
        /// <summary>
        /// This is how long each receive waits before the socket is replaced and
        /// ConnectionException is thrown.
        /// </summary>
        private readonly TimeSpan _timeout;
        WireSerializer m_serializer = new WireSerializer();
        /// <summary>
        /// Replies carry no request id and are matched to requests only by order, so every
        /// send-receive pair runs under this lock.
        /// </summary>
        private readonly object m_socketLock = new object();

        public PhotoClient(TimeSpan timeout, string address)
        {
            _address = address;
            _timeout = timeout;
        }

        public void Connect()
        {
            _socket = new DealerSocket();
            // The identity is the UTF-8 text of a fresh GUID, so each new socket shows the server
            // a distinct identity.
            _socket.Options.Identity = Encoding.UTF8.GetBytes(Guid.NewGuid().ToString());
            _socket.Connect(_address);
        }

        /// <summary>
        /// The lock is held for the whole exchange, so concurrent callers queue rather than
        /// interleave frames.
        /// </summary>
        private async Task<IList<T>> ExecuteListAsync<T>(Request.Request request)  where T : ResponseData
        {
            return await Task.Run(() => { lock (m_socketLock) return ExecuteList<T>(request); });
        }

        private async Task<T> ExecuteAsync<T>(Request.Request request) where T : ResponseData
        {
            return await Task.Run(() => { lock (m_socketLock) return Execute<T>(request); });
        }

        /// <summary>
        /// Waits for the exchange to finish and discards any payload frame.
        /// </summary>
        private Task ExecuteAsync(Request.Request request)
        {
            return Task.Run(() => { lock (m_socketLock) Execute(request); });
        }

        /// <summary>
        /// Status handling matches Execute, but every frame after the status becomes one list
        /// element. For example, frames [Success, A, B] give the list [A, B].
        /// </summary>
        private IList<T> ExecuteList<T>(Request.Request request) where T : ResponseData
        {
            _socket.SendMultipartMessage(request.CreateMessage());
            var rcvMessage = new NetMQMessage();
            if (!_socket.TryReceiveMultipartMessage(_timeout, ref rcvMessage))
            {
                // A late answer would be read as the next request's: a new socket, with a new identity, drops it.
                _socket.Dispose();
                Connect();
                throw new ConnectionException("Brak odpowiedzi z serwera.");
            }
            if (rcvMessage.FrameCount < 1)
            {
                throw new InvalidResponseException("Brak ramek w odpowiedzi z serwera.");
            }
            var frame = rcvMessage.Pop();
            // The cast to int? yields null for any type other than a boxed int, so a wrong type is
            // treated the same as a missing status.
            var status = m_serializer.Deserialize(frame.Buffer) as int?;
            if (status == null)
            {
                throw new InvalidResponseException("Brak status w pierwszej ramce lub jest nieprawidlowy.");
            }
           
            if (status != (int)Errors.Success)
            {
                // An unauthorized status becomes AuthResponseException, with details when a second
                // frame follows. If that frame is present but does not read as ErrorResponseData,
                // InvalidResponseException is thrown instead.
                if (status == (int)Errors.Unauthorized)
                {
                    if (rcvMessage.FrameCount == 0)
                    {
                        throw new AuthResponseException();
                    }
                    frame = rcvMessage.Pop();
                    var error = m_serializer.Deserialize(frame.Buffer) as ErrorResponseData;
                    if (error == null)
                    {
                        throw new InvalidResponseException("Nieprawidłowa ramka z błędem. - kode bledą 403");
                    }

                    throw new AuthResponseException(error);
                }

                // Any other failure status becomes ErrorResponseException carrying the status as
                // ErrorCode, with details attached only when a frame follows.
                if (rcvMessage.FrameCount == 0)
                {
                    throw new ErrorResponseException((int)status);
                }
                frame = rcvMessage.Pop();
                var err = m_serializer.Deserialize(frame.Buffer) as ErrorResponseData;
                if (err == null)
                {
                    throw new InvalidResponseException("Nieprawidłowa ramka z błędem.");
                }

                throw new ErrorResponseException((int)status, err);
            }

            // A success reply with no payload frames yields null, not an empty list.
            if (rcvMessage.FrameCount < 1)
            {
                return null;
            }

            // The list is built by reflection as List<T>, so the final cast holds. An element of
            // another type makes IList.Add throw ArgumentException.
            var items = createList(typeof(T));
            foreach (var frm in rcvMessage)
            {
                var itemDes = m_serializer.Deserialize(frm.Buffer);
                items.Add(itemDes);
            }

            return (IList<T>) items;
        }

        /// <summary>
        /// Returns null when there is no payload frame, and also when the frame does not
        /// deserialize to T.
        /// </summary>
        private T Execute<T>(Request.Request request) where T : ResponseData
        {
            var frame = Execute(request);
            return frame == null ? null : m_serializer.Deserialize(frame.Buffer) as T;
        }

        /// <summary>
        /// Only the first payload frame is returned, and any later frames are dropped.
        /// </summary>
        private NetMQFrame Execute(Request.Request request)
        {
            _socket.SendMultipartMessage(request.CreateMessage());
            var rcvMessage = new NetMQMessage();
            if (!_socket.TryReceiveMultipartMessage(_timeout, ref rcvMessage))
            {
                // A late answer would be read as the next request's: a new socket, with a new identity, drops it.
                _socket.Dispose();
                Connect();
                throw new ConnectionException("Brak odpowiedzi z serwera.");
            }
            if (rcvMessage.FrameCount < 1)
            {
                throw new InvalidResponseException("Brak ramek w odpowiedzi z serwera.");
            }
            var frame = rcvMessage.Pop();
            var status = m_serializer.Deserialize(frame.Buffer) as int?;
            if (status == null)
            {
                throw new InvalidResponseException("Brak status w pierwszej ramce lub jest nieprawidlowy.");
            }

            if (status != (int)Errors.Success)
            {
                if (status == (int)Errors.Unauthorized)
                {
                    if (rcvMessage.FrameCount == 0)
                    {
                        throw new AuthResponseException();
                    }
                    frame = rcvMessage.Pop();
                    var error = m_serializer.Deserialize(frame.Buffer) as ErrorResponseData;
                    if (error == null)
                    {
                        throw new InvalidResponseException("Nieprawidłowa ramka z błędem. - kode bledą 403");
                    }

                    throw new AuthResponseException(error);
                }
                if (rcvMessage.FrameCount == 0)
                {
                    throw new ErrorResponseException((int)status);
                }
                frame = rcvMessage.Pop();
                var err = m_serializer.Deserialize(frame.Buffer) as ErrorResponseData;
                if (err == null)
                {
                    throw new InvalidResponseException("Nieprawidłowa ramka z błędem.");
                }
                throw new ErrorResponseException((int)status, err);
            }
            if (rcvMessage.FrameCount < 1)
            {
                return null;
            }
            return rcvMessage.Pop();
        }
        
        /// <summary>
        /// Creates a List of the given runtime type through the non-generic IList interface, so
        /// deserialized objects can be added without knowing T statically.
        /// </summary>
        IList createList(Type myType)
        {
            var genericType = typeof(List<>).MakeGenericType(myType);
            return (IList)Activator.CreateInstance(genericType);
        }

        /// <summary>
        /// Sends the username and password as UTF-8 frames in that order, with no token.
        /// </summary>
        public async Task<TokenAparatResponse> Login(string username, string password)
        {
            try
            {
                var request = new Request.Request();
                request.AddParam(username);
                request.AddParam(password);
                request.SetTopic(Topics.AuthorizeDisplay);
                var response = await ExecuteAsync<TokenAparatResponse>(request);
                return response;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// The only frames sent are the token and the topic.
        /// </summary>
        public async Task<LogoutResponseData> Logout(string token)
        {
            var request = new Request.Request();
            request.SetTopic(Topics.Logout);
            request.SetToken(token);
            var response = await ExecuteAsync<LogoutResponseData>(request);
            return response;
        }

        /// <summary>
        /// The search criteria travel as one byte frame produced by ObjectCoverterToBytes, after
        /// the token.
        /// </summary>
        public async Task<SearchListResponseData<AvailablePhotoSession>> DisplayPhotoSessions(string token, DisplayPhotoSession searchRequest)
        {
            var request = new Request.Request();
            request.AddParam(ObjectCoverterToBytes.ObjectToByteArray(searchRequest));
            request.SetTopic(Topics.DisplayPhotoSessions);
            request.SetToken(token);
            var response = await ExecuteAsync<SearchListResponseData<AvailablePhotoSession>>(request);
            return response;
        }

        /// <summary>
        /// The null check covers a client that was never connected.
        /// </summary>
        public void Dispose()
        {
            _socket?.Dispose();
        }
        
    }
}
