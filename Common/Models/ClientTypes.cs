/*
 * Client kind, Company or Personal, stored as 0 and 1.
 */
namespace Common.Models
{
    public enum ClientTypes
    {
        Company = 0,
        Personal= 1
    }
}
