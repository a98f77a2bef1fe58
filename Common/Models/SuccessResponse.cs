/*
 * Empty success payload whose key is always "SUCCESS".
 */
namespace Common.Models;

public class SuccessResponse : ResponseData
{
    public override string Key => "SUCCESS";
}
