/*
 * Base of all responses; only subclasses can set Data and ErrorCode.
 */
namespace Common.Models;

public abstract class Response : IResponse
    {
        public bool IsSuccess { get; set; }
        public ResponseData Data { get; protected set; }
        public int ErrorCode { get; protected set; }
    }
