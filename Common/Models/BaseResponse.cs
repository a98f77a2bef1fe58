/*
 * Generic response that is a failure without data and a success with data.
 */
namespace Common.Models;

public class BaseResponse : Response
    {
        public BaseResponse()
        {
            IsSuccess = false;
        }

        public BaseResponse(ResponseData resp)
        {
            Data = resp;
            IsSuccess = true;
        }
    }
