/*
 * Stores, once when the scene starts, a set of reference points for each hiddenpath object this
 * Bridge knows about. The points depend on which scene is loaded. For each path N the code keeps
 * three points in fields that every member of Bridge can read: startposN1 is the object's current
 * world position, endposN1 is the same point 0.3 units lower, and endposN2 is endposN1 moved along
 * one horizontal world axis. That move is one unit in most cases and two units in a few. Each
 * scene block reads only the hiddenpath objects it needs and writes only the matching fields. Any
 * field a block does not write keeps whatever value it already had.
 */
using UnityEngine;

public partial class Bridge : MonoBehaviour {

// Use this for initialization
	void Start () {
				// Unity calls Start once, before this component's first Update. The current scene
				// name comes from Application.loadedLevelName. Each block below is a separate if,
				// not an else-if, so every comparison is evaluated. The names are all different,
				// so at most one block runs. The string comparison is exact and case-sensitive, so
				// a scene called "Level5" matches nothing and leaves every field unchanged. In
				// this first scene two paths are prepared: path 1 ends one unit toward +z and path
				// 2 one unit toward -z.
				if (Application.loadedLevelName == "level5") {
						// Vector3 is a struct, so this stores a copy of the position at the moment
						// Start runs. Moving hiddenpath1 later does not change startpos11. The
						// object must be assigned before this scene starts, because .transform is
						// read directly with no null check.
						startpos11 = hiddenpath1.transform.position;
						// Only y changes here. x and z stay as they were, so endpos11 sits
						// directly below the starting point. For example, hiddenpath1 at (3, 0, 5)
						// gives endpos11 = (3, -0.3, 5). The offset is in world space because
						// transform.position is a world-space position.
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						// This point is built from endpos11, not from the transform, so it must
						// come after the line above. If the two lines were swapped, it would read
						// the old endpos11. Continuing the example, (3, -0.3, 5) becomes endpos12
						// = (3, -0.3, 6): still lowered, one unit further along +z.
						endpos12 = new Vector3 (endpos11.x, endpos11.y, endpos11.z + 1);
						// Path 2 follows the same three-step pattern. Its final shift is z - 1,
						// the opposite direction from path 1, so (4, 0, 2) would end at (4, -0.3,
						// 1).
						startpos21 = hiddenpath2.transform.position;
						// Every endposN1 in every block uses the same fixed 0.3 drop. Changing the
						// depth means editing each of these lines separately, because no shared
						// constant is used.
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x, endpos21.y, endpos21.z - 1);
				}

				// Four paths. Path 1 ends one unit toward -x, path 2 toward +x, path 3 toward +z
				// and path 4 toward -z. hiddenpath1 through hiddenpath4 must all be assigned in
				// this scene, because each one is read without a check.
				if (Application.loadedLevelName == "level7") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						// The horizontal shift is applied to the already-lowered point. For
						// example, an endpos11 of (2, -0.3, 7) becomes endpos12 = (1, -0.3, 7).
						endpos12 = new Vector3 (endpos11.x - 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x + 1, endpos21.y, endpos21.z);
						// From here on each extra path repeats the same three lines with its own
						// index. startpos3x, endpos3x and so on are written only in scenes that
						// list them. In the level5 block above they were not touched.
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x, endpos31.y, endpos31.z + 1);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x, endpos41.y, endpos41.z - 1);
				}

			// Four paths using the same four directions as level7 in a different order. Path 1
			// goes +z, path 2 -z, path 3 -x and path 4 +x. All shifts are one unit.
			if (Application.loadedLevelName == "level8") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x, endpos11.y, endpos11.z + 1);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x, endpos21.y, endpos21.z - 1);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x - 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x + 1, endpos41.y, endpos41.z);
				}

				// Seven paths. Path 1 goes -x, path 2 -x, path 3 -z, path 4 +x, path 5 -x, path 6
				// +z and path 7 +x. Two paths can share a direction; each still gets its own pair
				// of end points from its own starting position.
				if (Application.loadedLevelName == "level9") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x - 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x - 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x, endpos31.y, endpos31.z - 1);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x + 1, endpos41.y, endpos41.z);
						// Paths 5 to 7 need hiddenpath5 through hiddenpath7. In scenes whose
						// blocks stop at path 4, those objects are never read, so they need not be
						// assigned there.
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x - 1, endpos51.y, endpos51.z);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x, endpos61.y, endpos61.z + 1);
						startpos71 = hiddenpath7.transform.position;
						endpos71 = new Vector3 (hiddenpath7.transform.position.x, hiddenpath7.transform.position.y - 0.3f, hiddenpath7.transform.position.z);
						endpos72 = new Vector3 (endpos71.x + 1, endpos71.y, endpos71.z);
				}

				// Six paths. The first four match level8: +z, -z, -x, +x. Path 5 then goes +z and
				// path 6 -z. hiddenpath7 is not read here, so startpos71, endpos71 and endpos72
				// keep whatever values they had.
				if (Application.loadedLevelName == "level10") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x, endpos11.y, endpos11.z + 1);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x, endpos21.y, endpos21.z - 1);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x - 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x + 1, endpos41.y, endpos41.z);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x, endpos51.y, endpos51.z + 1);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x, endpos61.y, endpos61.z - 1);
				}

				// Twelve paths, the most in any block. Path 1 goes +x, 2 -x, 3 -x, 4 +x, 5 +x, 6
				// -x, 7 -z, 8 +z, 9 +x, 10 -x, 11 -z and 12 +z. This is the only block that reads
				// hiddenpath12 and writes startpos121, endpos121 and endpos122.
				if (Application.loadedLevelName == "level11") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x + 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x - 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x - 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x + 1, endpos41.y, endpos41.z);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x + 1, endpos51.y, endpos51.z);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x - 1, endpos61.y, endpos61.z);
						startpos71 = hiddenpath7.transform.position;
						endpos71 = new Vector3 (hiddenpath7.transform.position.x, hiddenpath7.transform.position.y - 0.3f, hiddenpath7.transform.position.z);
						endpos72 = new Vector3 (endpos71.x, endpos71.y, endpos71.z - 1);
						// For paths 8 to 12 the field names join the path index to a trailing 1 or
						// 2. For example, path 10 uses startpos101, endpos101 and endpos102, and
						// path 11 uses startpos111, endpos111 and endpos112.
						startpos81 = hiddenpath8.transform.position;
						endpos81 = new Vector3 (hiddenpath8.transform.position.x, hiddenpath8.transform.position.y - 0.3f, hiddenpath8.transform.position.z);
						endpos82 = new Vector3 (endpos81.x, endpos81.y, endpos81.z + 1);
						startpos91 = hiddenpath9.transform.position;
						endpos91 = new Vector3 (hiddenpath9.transform.position.x, hiddenpath9.transform.position.y - 0.3f, hiddenpath9.transform.position.z);
						endpos92 = new Vector3 (endpos91.x + 1, endpos91.y, endpos91.z);
						// For example, hiddenpath10 at (0, 1, 0) gives startpos101 = (0, 1, 0),
						// endpos101 = (0, 0.7, 0) and endpos102 = (-1, 0.7, 0).
						startpos101 = hiddenpath10.transform.position;
						endpos101 = new Vector3 (hiddenpath10.transform.position.x, hiddenpath10.transform.position.y - 0.3f, hiddenpath10.transform.position.z);
						endpos102 = new Vector3 (endpos101.x - 1, endpos101.y, endpos101.z);
						startpos111 = hiddenpath11.transform.position;
						endpos111 = new Vector3 (hiddenpath11.transform.position.x, hiddenpath11.transform.position.y - 0.3f, hiddenpath11.transform.position.z);
						endpos112 = new Vector3 (endpos111.x, endpos111.y, endpos111.z - 1);
						// Path 12 is lowered like the others and then shifted one unit toward +z.
						startpos121 = hiddenpath12.transform.position;
						endpos121 = new Vector3 (hiddenpath12.transform.position.x, hiddenpath12.transform.position.y - 0.3f, hiddenpath12.transform.position.z);
						endpos122 = new Vector3 (endpos121.x, endpos121.y, endpos121.z + 1);
				}

				// Four paths whose directions match the first four of level11: +x, -x, -x, +x.
				// Each is lowered 0.3 and then moved one unit along x.
				if (Application.loadedLevelName == "level12") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x + 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x - 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x - 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x + 1, endpos41.y, endpos41.z);
				}

				// Eleven paths, all shifted along x only, never z. The order is +x, -x, -x, +x,
				// +x, -x, -x, -x, +x, -x, +x. The first six match paths 1 to 6 of level11.
				if (Application.loadedLevelName == "level13") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x + 1, endpos11.y, endpos11.z);
						// For example, hiddenpath2 at (5, 0, 0) gives endpos21 = (5, -0.3, 0) and
						// endpos22 = (4, -0.3, 0).
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x - 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x - 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x + 1, endpos41.y, endpos41.z);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x + 1, endpos51.y, endpos51.z);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x - 1, endpos61.y, endpos61.z);
						startpos71 = hiddenpath7.transform.position;
						endpos71 = new Vector3 (hiddenpath7.transform.position.x, hiddenpath7.transform.position.y - 0.3f, hiddenpath7.transform.position.z);
						endpos72 = new Vector3 (endpos71.x - 1, endpos71.y, endpos71.z);
						startpos81 = hiddenpath8.transform.position;
						endpos81 = new Vector3 (hiddenpath8.transform.position.x, hiddenpath8.transform.position.y - 0.3f, hiddenpath8.transform.position.z);
						endpos82 = new Vector3 (endpos81.x - 1, endpos81.y, endpos81.z);
						startpos91 = hiddenpath9.transform.position;
						endpos91 = new Vector3 (hiddenpath9.transform.position.x, hiddenpath9.transform.position.y - 0.3f, hiddenpath9.transform.position.z);
						endpos92 = new Vector3 (endpos91.x + 1, endpos91.y, endpos91.z);
						startpos101 = hiddenpath10.transform.position;
						endpos101 = new Vector3 (hiddenpath10.transform.position.x, hiddenpath10.transform.position.y - 0.3f, hiddenpath10.transform.position.z);
						endpos102 = new Vector3 (endpos101.x - 1, endpos101.y, endpos101.z);
						startpos111 = hiddenpath11.transform.position;
						endpos111 = new Vector3 (hiddenpath11.transform.position.x, hiddenpath11.transform.position.y - 0.3f, hiddenpath11.transform.position.z);
						endpos112 = new Vector3 (endpos111.x + 1, endpos111.y, endpos111.z);
				}

				// Same four directions as the level12 block: +x, -x, -x, +x. The two scenes give
				// identical results for identical object positions.
				if (Application.loadedLevelName == "level14") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x + 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x - 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x - 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x + 1, endpos41.y, endpos41.z);
				}

				// Five paths. Path 1 goes -z, path 2 +z, path 3 -x, path 4 +x and path 5 +z.
				if (Application.loadedLevelName == "level15") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x, endpos11.y, endpos11.z - 1);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x, endpos21.y, endpos21.z + 1);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x - 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x + 1, endpos41.y, endpos41.z);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x, endpos51.y, endpos51.z + 1);
				}

				// Six paths, every shift toward a negative axis. Path 1 goes -x, path 2 -x, path 3
				// -z, path 4 -z, path 5 -z and path 6 -x.
				if (Application.loadedLevelName == "level16") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x - 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x - 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x, endpos31.y, endpos31.z - 1);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x, endpos41.y, endpos41.z - 1);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x, endpos51.y, endpos51.z - 1);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x - 1, endpos61.y, endpos61.z);
				}

				// Five paths. Path 1 goes -x, path 2 -x, path 3 +z, path 4 -z and path 5 -x.
				if (Application.loadedLevelName == "level17") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x - 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x - 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x, endpos31.y, endpos31.z + 1);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x, endpos41.y, endpos41.z - 1);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x - 1, endpos51.y, endpos51.z);
				}

				// Ten paths. Path 1 goes -x, 2 +x, 3 +x, 4 -x, 5 -x, 6 +z, 7 -z, 8 +z, 9 +z and 10
				// +z. hiddenpath11 and hiddenpath12 are not read here.
				if (Application.loadedLevelName == "level18") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x - 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x + 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x + 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x - 1, endpos41.y, endpos41.z);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x - 1, endpos51.y, endpos51.z);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x, endpos61.y, endpos61.z + 1);
						startpos71 = hiddenpath7.transform.position;
						endpos71 = new Vector3 (hiddenpath7.transform.position.x, hiddenpath7.transform.position.y - 0.3f, hiddenpath7.transform.position.z);
						endpos72 = new Vector3 (endpos71.x, endpos71.y, endpos71.z - 1);
						startpos81 = hiddenpath8.transform.position;
						endpos81 = new Vector3 (hiddenpath8.transform.position.x, hiddenpath8.transform.position.y - 0.3f, hiddenpath8.transform.position.z);
						endpos82 = new Vector3 (endpos81.x, endpos81.y, endpos81.z + 1);
						startpos91 = hiddenpath9.transform.position;
						endpos91 = new Vector3 (hiddenpath9.transform.position.x, hiddenpath9.transform.position.y - 0.3f, hiddenpath9.transform.position.z);
						endpos92 = new Vector3 (endpos91.x, endpos91.y, endpos91.z + 1);
						startpos101 = hiddenpath10.transform.position;
						endpos101 = new Vector3 (hiddenpath10.transform.position.x, hiddenpath10.transform.position.y - 0.3f, hiddenpath10.transform.position.z);
						// Path 10 is the last one this scene uses. startpos111 and the fields
						// after it are left as they were.
						endpos102 = new Vector3 (endpos101.x, endpos101.y, endpos101.z + 1);

				}

				// Seven paths. Path 1 goes +z, path 2 +z, paths 3 to 5 go -x, and paths 6 and 7 go
				// +x. This block comes before the level19 block, but the order does not matter
				// because only one scene name can match.
				if (Application.loadedLevelName == "level20") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x, endpos11.y, endpos11.z + 1);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x, endpos21.y, endpos21.z + 1);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x - 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x - 1, endpos41.y, endpos41.z);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x - 1, endpos51.y, endpos51.z);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x + 1, endpos61.y, endpos61.z);
						startpos71 = hiddenpath7.transform.position;
						endpos71 = new Vector3 (hiddenpath7.transform.position.x, hiddenpath7.transform.position.y - 0.3f, hiddenpath7.transform.position.z);
						endpos72 = new Vector3 (endpos71.x + 1, endpos71.y, endpos71.z);
				}

				// Eleven paths. Path 1 goes -x, 2 +x, 3 +x, 4 -x, 5 -x, 6 +x, 7 +z, 8 +z, 9 -z, 10
				// -z and 11 +z. The first six directions match paths 1 to 6 of level18.
				if(Application.loadedLevelName == "level19") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x - 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x + 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x + 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x - 1, endpos41.y, endpos41.z);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x - 1, endpos51.y, endpos51.z);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x + 1, endpos61.y, endpos61.z);
						startpos71 = hiddenpath7.transform.position;
						endpos71 = new Vector3 (hiddenpath7.transform.position.x, hiddenpath7.transform.position.y - 0.3f, hiddenpath7.transform.position.z);
						endpos72 = new Vector3 (endpos71.x, endpos71.y, endpos71.z + 1);
						startpos81 = hiddenpath8.transform.position;
						endpos81 = new Vector3 (hiddenpath8.transform.position.x, hiddenpath8.transform.position.y - 0.3f, hiddenpath8.transform.position.z);
						endpos82 = new Vector3 (endpos81.x, endpos81.y, endpos81.z + 1);
						startpos91 = hiddenpath9.transform.position;
						endpos91 = new Vector3 (hiddenpath9.transform.position.x, hiddenpath9.transform.position.y - 0.3f, hiddenpath9.transform.position.z);
						endpos92 = new Vector3 (endpos91.x, endpos91.y, endpos91.z - 1);
						startpos101 = hiddenpath10.transform.position;
						endpos101 = new Vector3 (hiddenpath10.transform.position.x, hiddenpath10.transform.position.y - 0.3f, hiddenpath10.transform.position.z);
						endpos102 = new Vector3 (endpos101.x, endpos101.y, endpos101.z - 1);
						startpos111 = hiddenpath11.transform.position;
						endpos111 = new Vector3 (hiddenpath11.transform.position.x, hiddenpath11.transform.position.y - 0.3f, hiddenpath11.transform.position.z);
						endpos112 = new Vector3 (endpos111.x, endpos111.y, endpos111.z + 1);
				}

				// Five paths that alternate along x: +x, -x, +x, -x, +x.
				if (Application.loadedLevelName == "level21") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x + 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x - 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x + 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x - 1, endpos41.y, endpos41.z);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x + 1, endpos51.y, endpos51.z);
				}

				// Only paths 3, 4 and 5 are set here. startpos11, endpos11, endpos12 and the path
				// 2 fields are not written, and hiddenpath1 and hiddenpath2 are not read, so those
				// two objects need not be assigned in this scene.
				if (Application.loadedLevelName == "level22") {		
						// Path 3 goes -z, and paths 4 and 5 go +z. Each uses the same 0.3 drop as
						// every other block.
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x, endpos31.y, endpos31.z - 1);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x, endpos41.y, endpos41.z + 1);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x, endpos51.y, endpos51.z + 1);

				}

				// Eleven paths. Path 1 goes +z, 2 +z, 3 +x, 4 -x, and paths 5 to 8 go +x. Paths 9
				// and 10 move two units toward -x instead of one, and path 11 goes +x.
				if (Application.loadedLevelName == "level23") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x, endpos11.y, endpos11.z + 1);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x, endpos21.y, endpos21.z + 1);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x + 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x - 1, endpos41.y, endpos41.z);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x + 1, endpos51.y, endpos51.z);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x + 1, endpos61.y, endpos61.z);
						startpos71 = hiddenpath7.transform.position;
						endpos71 = new Vector3 (hiddenpath7.transform.position.x, hiddenpath7.transform.position.y - 0.3f, hiddenpath7.transform.position.z);
						endpos72 = new Vector3 (endpos71.x + 1, endpos71.y, endpos71.z);
						startpos81 = hiddenpath8.transform.position;
						endpos81 = new Vector3 (hiddenpath8.transform.position.x, hiddenpath8.transform.position.y - 0.3f, hiddenpath8.transform.position.z);
						endpos82 = new Vector3 (endpos81.x + 1, endpos81.y, endpos81.z);
						startpos91 = hiddenpath9.transform.position;
						endpos91 = new Vector3 (hiddenpath9.transform.position.x, hiddenpath9.transform.position.y - 0.3f, hiddenpath9.transform.position.z);
						// This is a two-unit shift. For example, an endpos91 of (6, -0.3, 2) gives
						// endpos92 = (4, -0.3, 2).
						endpos92 = new Vector3 (endpos91.x - 2, endpos91.y, endpos91.z);
						startpos101 = hiddenpath10.transform.position;
						endpos101 = new Vector3 (hiddenpath10.transform.position.x, hiddenpath10.transform.position.y - 0.3f, hiddenpath10.transform.position.z);
						// Path 10 uses the same two-unit -x shift as path 9. The y and z values
						// still come from endpos101 unchanged.
						endpos102 = new Vector3 (endpos101.x - 2, endpos101.y, endpos101.z);
						startpos111 = hiddenpath11.transform.position;
						endpos111 = new Vector3 (hiddenpath11.transform.position.x, hiddenpath11.transform.position.y - 0.3f, hiddenpath11.transform.position.z);
						endpos112 = new Vector3 (endpos111.x + 1, endpos111.y, endpos111.z);
				}

				// Eleven paths. Path 1 goes +x, 2 -x, 3 +x, 4 -x, 5 +x, 6 +x, 7 -x, 8 -x, 9 -x, 10
				// -x, and path 11 moves along +z.
				if (Application.loadedLevelName == "level24") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x + 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x - 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x + 1, endpos31.y, endpos31.z);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x - 1, endpos41.y, endpos41.z);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x + 1, endpos51.y, endpos51.z);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x + 1, endpos61.y, endpos61.z);
						startpos71 = hiddenpath7.transform.position;
						endpos71 = new Vector3 (hiddenpath7.transform.position.x, hiddenpath7.transform.position.y - 0.3f, hiddenpath7.transform.position.z);
						endpos72 = new Vector3 (endpos71.x - 1, endpos71.y, endpos71.z);
						startpos81 = hiddenpath8.transform.position;
						endpos81 = new Vector3 (hiddenpath8.transform.position.x, hiddenpath8.transform.position.y - 0.3f, hiddenpath8.transform.position.z);
						endpos82 = new Vector3 (endpos81.x - 1, endpos81.y, endpos81.z);
						startpos91 = hiddenpath9.transform.position;
						endpos91 = new Vector3 (hiddenpath9.transform.position.x, hiddenpath9.transform.position.y - 0.3f, hiddenpath9.transform.position.z);
						endpos92 = new Vector3 (endpos91.x - 1, endpos91.y, endpos91.z);
						startpos101 = hiddenpath10.transform.position;
						endpos101 = new Vector3 (hiddenpath10.transform.position.x, hiddenpath10.transform.position.y - 0.3f, hiddenpath10.transform.position.z);
						endpos102 = new Vector3 (endpos101.x - 1, endpos101.y, endpos101.z);
						startpos111 = hiddenpath11.transform.position;
						endpos111 = new Vector3 (hiddenpath11.transform.position.x, hiddenpath11.transform.position.y - 0.3f, hiddenpath11.transform.position.z);
						endpos112 = new Vector3 (endpos111.x, endpos111.y, endpos111.z + 1);
				}

				// Ten paths. Paths 1 and 2 shift two units toward -x. Then path 3 goes -z, 4 +z, 5
				// +z, 6 -z, 7 +z, 8 +x, 9 -z and 10 +z, each by one unit.
				if (Application.loadedLevelName == "level25") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						// For example, hiddenpath1 at (2, 0.5, 3) gives endpos11 = (2, 0.2, 3) and
						// endpos12 = (0, 0.2, 3).
						endpos12 = new Vector3 (endpos11.x - 2, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						// Path 2 uses the same two-unit -x shift as path 1.
						endpos22 = new Vector3 (endpos21.x - 2, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x, endpos31.y, endpos31.z - 1);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x, endpos41.y, endpos41.z + 1);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x, endpos51.y, endpos51.z + 1);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x, endpos61.y, endpos61.z - 1);
						startpos71 = hiddenpath7.transform.position;
						endpos71 = new Vector3 (hiddenpath7.transform.position.x, hiddenpath7.transform.position.y - 0.3f, hiddenpath7.transform.position.z);
						endpos72 = new Vector3 (endpos71.x, endpos71.y, endpos71.z + 1);
						startpos81 = hiddenpath8.transform.position;
						endpos81 = new Vector3 (hiddenpath8.transform.position.x, hiddenpath8.transform.position.y - 0.3f, hiddenpath8.transform.position.z);
						endpos82 = new Vector3 (endpos81.x + 1, endpos81.y, endpos81.z);
						startpos91 = hiddenpath9.transform.position;
						endpos91 = new Vector3 (hiddenpath9.transform.position.x, hiddenpath9.transform.position.y - 0.3f, hiddenpath9.transform.position.z);
						endpos92 = new Vector3 (endpos91.x, endpos91.y, endpos91.z - 1);
						startpos101 = hiddenpath10.transform.position;
						endpos101 = new Vector3 (hiddenpath10.transform.position.x, hiddenpath10.transform.position.y - 0.3f, hiddenpath10.transform.position.z);
						endpos102 = new Vector3 (endpos101.x, endpos101.y, endpos101.z + 1);
				}

				// Two paths. Path 1 goes one unit toward +x and path 2 one unit toward +z. Only
				// the path 1 and path 2 fields are written.
				if (Application.loadedLevelName == "level46") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x + 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						// For example, hiddenpath2 at (1, 0, 1) gives endpos22 = (1, -0.3, 2).
						endpos22 = new Vector3 (endpos21.x, endpos21.y, endpos21.z + 1);
				}

				// Three paths, all shifted one unit toward -x.
				if (Application.loadedLevelName == "level47") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x - 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x - 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x - 1, endpos31.y, endpos31.z);
				}

				// Four paths with the same directions and order as level7: -x, +x, +z, -z.
				if (Application.loadedLevelName == "level48") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x - 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x + 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x, endpos31.y, endpos31.z + 1);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x, endpos41.y, endpos41.z - 1);
				}

				// Six paths with the same directions as level16: -x, -x, -z, -z, -z, -x.
				if (Application.loadedLevelName == "level49") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x - 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x - 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x, endpos31.y, endpos31.z - 1);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x, endpos41.y, endpos41.z - 1);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x, endpos51.y, endpos51.z - 1);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x - 1, endpos61.y, endpos61.z);
				}

				// Same six directions as level49 and level16: -x, -x, -z, -z, -z, -x. For objects
				// at the same positions, all three scenes produce the same field values.
				if (Application.loadedLevelName == "level50") {
						startpos11 = hiddenpath1.transform.position;
						endpos11 = new Vector3 (hiddenpath1.transform.position.x, hiddenpath1.transform.position.y - 0.3f, hiddenpath1.transform.position.z);
						endpos12 = new Vector3 (endpos11.x - 1, endpos11.y, endpos11.z);
						startpos21 = hiddenpath2.transform.position;
						endpos21 = new Vector3 (hiddenpath2.transform.position.x, hiddenpath2.transform.position.y - 0.3f, hiddenpath2.transform.position.z);
						endpos22 = new Vector3 (endpos21.x - 1, endpos21.y, endpos21.z);
						startpos31 = hiddenpath3.transform.position;
						endpos31 = new Vector3 (hiddenpath3.transform.position.x, hiddenpath3.transform.position.y - 0.3f, hiddenpath3.transform.position.z);
						endpos32 = new Vector3 (endpos31.x, endpos31.y, endpos31.z - 1);
						startpos41 = hiddenpath4.transform.position;
						endpos41 = new Vector3 (hiddenpath4.transform.position.x, hiddenpath4.transform.position.y - 0.3f, hiddenpath4.transform.position.z);
						endpos42 = new Vector3 (endpos41.x, endpos41.y, endpos41.z - 1);
						startpos51 = hiddenpath5.transform.position;
						endpos51 = new Vector3 (hiddenpath5.transform.position.x, hiddenpath5.transform.position.y - 0.3f, hiddenpath5.transform.position.z);
						endpos52 = new Vector3 (endpos51.x, endpos51.y, endpos51.z - 1);
						startpos61 = hiddenpath6.transform.position;
						endpos61 = new Vector3 (hiddenpath6.transform.position.x, hiddenpath6.transform.position.y - 0.3f, hiddenpath6.transform.position.z);
						endpos62 = new Vector3 (endpos61.x - 1, endpos61.y, endpos61.z);
				}
	}

}
