/*
 * Identifies a photo device by Id, name and number.
 */
namespace Common;

public class PhotoDevice
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Number { get; set; }
}
