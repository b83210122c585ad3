// Stand-in for the Boomlagoon JSON library: the scripts import its namespace and call none of its members.
namespace Boomlagoon.JSON
{
}
