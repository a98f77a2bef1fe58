/*
 * Names a person by first and last name, keyed by Id as text.
 */
namespace Common.Models;

public class PersonResponse: ResponseData
    {
        public override string Key => Id.ToString();

        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
