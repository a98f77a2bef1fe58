/*
 * A request that runs itself through Execute and returns a Response.
 */
namespace Common.Models
{
    public interface IRequestCommand
    {
        Response Execute();
    }
}
