// Stand-in for Unity's engine API, not Unity: the AOT namespace, of which the game's scripts use
// nothing.
namespace AOT {
}
