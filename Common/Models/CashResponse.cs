/*
 * Describes a cash desk, keyed by its Id as text.
 */
namespace Common.Models;

public class CashResponse : ResponseData
{
    public override string Key => Id.ToString();
    public int Id { get; set; }
    public int Number { get; set; }
    public string Name { get; set; }
}
