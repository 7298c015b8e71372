/*
 * Optional city and country, kept on a UserOrganisation.
 */
namespace LANBERO.Domain.ValueObjects;

public class Location
{
    public string? City { get; set; }
    public string? Country { get; set; }
}
