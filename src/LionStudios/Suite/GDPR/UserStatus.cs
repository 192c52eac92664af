/*
 * Declares a class with no fields, properties or methods.
 */
namespace LionStudios.Suite.GDPR
{
public class UserStatus
{
}
}
