namespace Obsalin
{
}
