/*
 * Dresses a unit's clothing items one at a time. EditClothes receives a single item together with
 * its unit and its slot index, then tests the unit's name against a long run of if-blocks, one per
 * unit name and slot, and none of them returns early. A matching block either loads a model onto
 * the item through ObviZa, with the path built from the directory member, or recolours every
 * material under the item. For the F16 and the two helicopters it also adds RotorSpin components
 * and registers die actions on the unit's health handler, and at death those actions hand named
 * child parts over to physics. Order matters inside the helicopter blocks, because the bundle has
 * to be loaded before its rotor children can be looked up.
 */
using Landfall.TABS;
using UModLoader;
using UnityEngine;
namespace ModernizationPort.Legacy
{
	public partial class UManager
	{
		/// <summary>
		/// Dresses one clothing item of one unit. Every check below runs on every call and none
		/// returns early, so an item gets every block that matches it. Across the soldier units the
		/// index picks the treatment. Index 0 gets a helmet attached with GearType.Arms. Index 2
		/// gets a vest or pack attached with GearType.Back. Indices 1, 3, 5 and 6 are tinted, or 1,
		/// 3 and 4 for Flamethrower and Minigun. Any other index is left as it is.
		/// </summary>
		public void EditClothes(GameObject cloth, CharacterItem ci, PropItemData data, Unit unit, int index, LandfallUnitDatabase db)
		{
			// The Drone and the missile vehicles match through ModName and ModNamify. The aircraft
			// below compare the raw blueprint name instead. A renamed unit has to be matched by
			// the same scheme its block already uses. The Drone and aircraft checks read
			// CharacterItem from cloth, so the item must carry one, and only its Misc gear gets a
			// model.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Drone") && cloth.GetComponent<CharacterItem>().GearT == UnitRig.GearType.Misc)
			{
				// The Drone sits at a Y offset of 36, in the same range as the other aircraft here
				// (35 to 37).
				ObviZa.SetStaticMesh(cloth, directory + "/Drone", 0.04f, new Vector3(0f, 0f, 0f), new Vector3(0f, 36f, -1f), "Drone");
			}
			// Vehicle1 dresses only its index 0 and attaches the model with GearType.Back. Scale
			// 0.35 and a -90° turn about Y fit this one asset.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Vehicle1") && index == 0)
			{
				// SetStaticMeshToBone is called only for the two missile vehicles. Its arguments
				// are the item, a model path under directory, a scale, a rotation in degrees, an
				// offset, a name string, a gear type and an equip type. The vehicle blocks test
				// index 0, not the gear type, so the slot 0 item gets the model whatever its GearT
				// is.
				ObviZa.SetStaticMeshToBone(cloth, directory + "/pac-3 missile defense", 0.35f, new Vector3(0f, -90f, 0f), new Vector3(0f, -1.5f, 0.2f), "pac-3 missile defense", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// Vehicle2 uses scale 0.02 against Vehicle1's 0.35, a ratio of 17.5. Scales are per
			// asset and do not carry over between models.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Vehicle2") && index == 0)
			{
				// Vehicle2 differs from Vehicle1 in every numeric argument. Its rotation is (-90,
				// 180, -90) against (0, -90, 0), its offset is Y -1 with no Z shift against Y -1.5
				// and Z 0.2, and its scale is 0.02 against 0.35. Moving a model from one block to
				// the other means changing all three together.
				ObviZa.SetStaticMeshToBone(cloth, directory + "/missile launcher", 0.02f, new Vector3(-90f, 180f, -90f), new Vector3(0f, -1f, 0f), "missile launchere", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// Aircraft are matched by the exact, case-sensitive blueprint name, not through
			// ModNamify. Renaming the unit makes this block stop matching without any error.
			if (unit.unitBlueprint.Entity.Name == "Transport plane" && cloth.GetComponent<CharacterItem>().GearT == UnitRig.GearType.Misc)
			{
				// Turned 90° about Y with a Y offset of 37, the highest of the aircraft.
				ObviZa.SetStaticMesh(cloth, directory + "/Oprey", 0.4f, new Vector3(0f, 90f, 0f), new Vector3(0f, 37f, 0f), "Oprey");
			}
			// The && operands are evaluated left to right, so GetComponent<CharacterItem>() on
			// cloth runs only once the blueprint name is F16. Items of other units never reach it,
			// and only an F16 item without a CharacterItem would fail here. The Drone check and
			// the other aircraft checks use the same order.
			if (unit.unitBlueprint.Entity.Name == "F16" && cloth.GetComponent<CharacterItem>().GearT == UnitRig.GearType.Misc)
			{
				// The F16 is attached to a bone with GearType.Back and zero offset. The
				// helicopters use SetBundleObject without a bone.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/vehicles/f16plane", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "Militaryhelmet4", UnitRig.GearType.Back, UnitRig.EquipType.Default);
				// One die action is registered per matching item. A unit with several Misc items
				// gets a model and a die action for each of them. The closure captures cloth, so
				// it only touches this item's hierarchy.
				unit.data.healthHandler.AddDieAction(delegate()
				{
					// Only these four named children break away; the rest of the plane stays on
					// the item. The strings must match the child names inside the loaded bundle
					// exactly, including the colon-separated ones.
					foreach (string name in new string[]
					{
						"cockpitglass01",
						"cockpitglass02",
						"f16_lowpoly:plane_to_uv6:polySurface2",
						"f16_lowpoly:plane_to_uv6:polySurface3"
					})
					{
						// Parts are looked up by name when the unit dies, not when the model is
						// attached. The lookup sees the hierarchy as it is at death, and a name
						// that is absent then is simply skipped.
						Transform part = cloth.transform.FindChildRecursive(name);
						// UnityEngine.Object converts to bool as false for null and for a
						// destroyed object. A part missing from the model, or already destroyed,
						// is skipped rather than throwing.
						bool hasPart = part;
						// When none of the four names is present, the die action ends without
						// changing anything, and the whole plane model stays on the item.
						if (hasPart)
						{
							// From here on the part is driven by physics instead of following the
							// item.
							part.gameObject.AddComponent<Rigidbody>();
						}
					}
				});
			}
			// Like the SR-71 and the transport plane, the B2 gets only a model. It gets no
			// RotorSpin and no die action, so its model does not come apart when the unit dies.
			if (unit.unitBlueprint.Entity.Name == "B2 Stealth Bomber" && cloth.GetComponent<CharacterItem>().GearT == UnitRig.GearType.Misc)
			{
				// The B2 is turned 180° about Y and set back 3 on Z, unlike the other aircraft,
				// whose Z offsets are 0 or -1.
				ObviZa.SetStaticMesh(cloth, directory + "/stealthbomber", 1.15f, new Vector3(0f, 180f, 0f), new Vector3(0f, 35f, -3f), "stealthbomber");
			}
			// The SR-71's offset (0, 35, 0) differs from the B2's only in Z, which the B2 sets to
			// -3. The rotations also differ: none here, 180° about Y on the B2.
			if (unit.unitBlueprint.Entity.Name == "SR-71 Blackbird" && cloth.GetComponent<CharacterItem>().GearT == UnitRig.GearType.Misc)
			{
				// A scale of 0.0025 is 460 times smaller than the B2's 1.15 (1.15 / 0.0025 = 460).
				// Each asset needs its own scale.
				ObviZa.SetStaticMesh(cloth, directory + "/sr-71 blackbird", 0.0025f, new Vector3(0f, 0f, 0f), new Vector3(0f, 35f, 0f), "sr-71 blackbird");
			}
			// Only the Misc item of this unit carries the helicopter, and the rotor setup and die
			// action below reach the model only through this item's cloth. A second Misc item
			// would get its own model, its own RotorSpins and its own die action.
			if (unit.unitBlueprint.Entity.Name == "Attack helicopter" && cloth.GetComponent<CharacterItem>().GearT == UnitRig.GearType.Misc)
			{
				// The rotor lookups below rely on this call having put the helicopter bundle under
				// cloth.
				ObviZa.SetBundleObject(cloth, directory + "/vehicles/helicopter", 1f, new Vector3(0f, 90f, 0f), new Vector3(0f, 0f, 0f), "ObviZa Bundle Object");
				// This lookup runs right after SetBundleObject, so the rotor children must exist
				// under cloth once that call returns. If the name is not found, no RotorSpin is
				// added and that rotor does not spin. The die action still tries to free it by
				// name.
				Transform mainRotor = cloth.transform.FindChildRecursive("Main_Rotor");
				// The Transform check skips AddComponent when the lookup finds nothing. The tail
				// rotor lookup below runs either way, so a missing main rotor does not keep the
				// tail rotor from spinning.
				if (mainRotor)
				{
					// Both helicopters give their main rotor the same vector (0, 360, 0). The tail
					// rotors set different components: Z here, X on the transport helicopter. The
					// vectors are therefore set per model and cannot be swapped between models.
					mainRotor.gameObject.AddComponent<RotorSpin>().RotateAxis = new Vector3(0f, 360f, 0f);
				}
				// Tail_Rotor is searched from cloth again, not from under the main rotor, so it is
				// found wherever it sits in the bundle's hierarchy.
				Transform tailRotor = cloth.transform.FindChildRecursive("Tail_Rotor");
				if (tailRotor)
				{
					// The tail vector's 300 is 60 less than the main rotor's 360, and it lies on
					// Z, at right angles to the main rotor's Y.
					tailRotor.gameObject.AddComponent<RotorSpin>().RotateAxis = new Vector3(0f, 0f, 300f);
				}
				// On death, spinning stops first, then four parts are freed: both rotors plus
				// "MAIN" and "wheels", which never spin.
				unit.data.healthHandler.AddDieAction(delegate()
				{
					// Rotor components are destroyed before any part gets a Rigidbody, so the
					// rotors stop turning when the parts come loose. Object.Destroy takes effect
					// at the end of the current frame, not at once.
					foreach (RotorSpin rotorSpin in cloth.GetComponentsInChildren<RotorSpin>())
					{
						// Only the RotorSpin component is destroyed. The rotor GameObject stays in
						// the hierarchy, which is why the name loop below can still find it and
						// add a Rigidbody.
						UnityEngine.Object.Destroy(rotorSpin);
					}
					// The array is built each time the die action runs. Each name is looked up on
					// its own, so the order only decides which part gets its Rigidbody first.
					foreach (string name in new string[]
					{
						"Main_Rotor",
						"MAIN",
						"wheels",
						"Tail_Rotor"
					})
					{
						// A name from the list that matches no child is skipped, so the list can
						// hold names that only some builds of the model contain.
						Transform part = cloth.transform.FindChildRecursive(name);
						bool hasPart = part;
						if (hasPart)
						{
							// MAIN and wheels get a Rigidbody here without ever having had a
							// RotorSpin. The two rotors reach this line after losing theirs in the
							// loop above.
							part.gameObject.AddComponent<Rigidbody>();
						}
					}
				});
			}
			// This literal differs from the attack helicopter's, so an item matches at most one of
			// the two helicopter blocks. The rotor names used inside each block are therefore only
			// ever looked up in that block's own model.
			if (unit.unitBlueprint.Entity.Name == "Transport helicopter" && cloth.GetComponent<CharacterItem>().GearT == UnitRig.GearType.Misc)
			{
				// This bundle gets no rotation, while the attack helicopter's is turned 90° about
				// Y. Scale 1 and a zero offset leave the model exactly as loaded.
				ObviZa.SetBundleObject(cloth, directory + "/vehicles/Bell Huey", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "Militaryhelmet4");
				// The rotor names differ from the attack helicopter's ("Top_Rotor" and
				// "Back_Rotor" instead of "Main_Rotor" and "Tail_Rotor"). Each model needs names
				// that exist in its own bundle.
				Transform mainRotor = cloth.transform.FindChildRecursive("Top_Rotor");
				if (mainRotor)
				{
					// As on the attack helicopter, a failed lookup skips only this rotor.
					// Back_Rotor is still searched for below.
					mainRotor.gameObject.AddComponent<RotorSpin>().RotateAxis = new Vector3(0f, 360f, 0f);
				}
				Transform tailRotor = cloth.transform.FindChildRecursive("Back_Rotor");
				if (tailRotor)
				{
					// The tail rotor turns about X at 300, against Z at 300 on the attack
					// helicopter. The main rotor uses the same (0, 360, 0) as the attack
					// helicopter.
					tailRotor.gameObject.AddComponent<RotorSpin>().RotateAxis = new Vector3(300f, 0f, 0f);
				}
				// Unlike the attack helicopter, only the two rotors are freed here, and the hull
				// stays on the item.
				unit.data.healthHandler.AddDieAction(delegate()
				{
					// GetComponentsInChildren without includeInactive skips inactive children, so
					// a RotorSpin on an inactive child is not destroyed here. It also finds one on
					// cloth itself.
					foreach (RotorSpin rotorSpin in cloth.GetComponentsInChildren<RotorSpin>())
					{
						// The search is by type, so every active RotorSpin under cloth is removed,
						// not just the two this block attached.
						UnityEngine.Object.Destroy(rotorSpin);
					}
					// Back_Rotor is listed before Top_Rotor, the reverse of the lookup order
					// above. Each name is searched on its own, so the order changes nothing.
					foreach (string name in new string[]
					{
						"Back_Rotor",
						"Top_Rotor"
					})
					{
						Transform part = cloth.transform.FindChildRecursive(name);
						bool hasPart = part;
						if (hasPart)
						{
							part.gameObject.AddComponent<Rigidbody>();
						}
					}
				});
			}
			// Every soldier condition tests the name before the index, so ModName and ModNamify
			// are evaluated for every block on every call, whatever the index. For example, a
			// Javelin item at index 4 fails all six Javelin blocks and passes through unchanged.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Javelin Missile Launcher") && index == 0)
			{
				// The standard Militaryhelmet4 fit is scale 0.105 with offset (0, -0.075, 0.0525).
				// The same numbers are copied into every unit that wears this helmet, so changing
				// the fit means changing every copy.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet4", 0.105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			// Every index 2 block in this method passes GearType.Back, and every soldier helmet at
			// index 0 passes GearType.Arms. Vest and helmet calls keep to that split throughout.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Javelin Missile Launcher") && index == 2)
			{
				// The standard vest fit is scale 1.05, no rotation, and offset (0, -0.25, -0.05).
				// It is repeated for each rifle unit that wears Militaryvest2.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// Indices 1, 3, 5 and 6 of this unit all get the same tint, with the largest component
			// in red (0.42, 0.38, 0.21).
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Javelin Missile Launcher") && index == 1)
			{
				// Renderer.materials returns this renderer's own material instances, so the tint
				// changes only this unit's copy and not materials shared with other units. Every
				// material slot of every renderer under the item is set, including renderers on
				// any attached child objects.
				foreach (Renderer renderer in cloth.GetComponentsInChildren<Renderer>())
				{
					// Nothing is assigned back to renderer.materials. Setting color on each
					// returned element already changes the materials the renderer draws with.
					foreach (Material material in renderer.materials)
					{
						// Color with three arguments keeps alpha at 1. All components are in the 0
						// to 1 range.
						material.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// Index 3 gets the same tint as index 1. The two blocks differ only in the index
			// literal, so a colour change has to be made in both.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Javelin Missile Launcher") && index == 3)
			{
				// GetComponentsInChildren<Renderer>() also returns a renderer on cloth itself, so
				// the item's own mesh is tinted along with its children.
				foreach (Renderer renderer2 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material2 in renderer2.materials)
					{
						// In 8-bit terms this tan is about (107, 96, 55), each component times
						// 255: 0.420029 gives 107.1, 0.376521 gives 96.0 and 0.214068 gives 54.6.
						material2.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// Index 5 reuses the tan of indices 1 and 3. No Javelin block tests index 4, so an
			// item there keeps its own colours.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Javelin Missile Launcher") && index == 5)
			{
				foreach (Renderer renderer3 in cloth.GetComponentsInChildren<Renderer>())
				{
					// GetComponentsInChildren is called without includeInactive, so renderers on
					// inactive children are left out. A child that is switched on later keeps its
					// original colour.
					foreach (Material material3 in renderer3.materials)
					{
						material3.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// Index 6 is this unit's last tinted slot. No Javelin block tests any index above 6,
			// so such items are not touched.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Javelin Missile Launcher") && index == 6)
			{
				foreach (Renderer renderer4 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material4 in renderer4.materials)
					{
						material4.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// Bringer repeats the Javelin unit's helmet, vest and tint exactly. The two are
			// separate blocks, so an edit to one does not reach the other.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Bringer") && index == 0)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet4", 0.105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Bringer") && index == 2)
			{
				// Bringer's vest passes the asset's own name, "Militaryvest2", like the other
				// standard-vest units and unlike Blitz shield, which passes "WAIST" at scale 1.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// A Bringer item at index 1 matches only this block. The Javelin blocks above compare
			// a different name literal, so they were all passed over for it.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Bringer") && index == 1)
			{
				foreach (Renderer renderer5 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material5 in renderer5.materials)
					{
						// Every material slot receives the same tan, so any colour difference
						// between the slots of a multi-material item is lost.
						material5.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Bringer") && index == 3)
			{
				foreach (Renderer renderer6 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material6 in renderer6.materials)
					{
						material6.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Bringer") && index == 5)
			{
				foreach (Renderer renderer7 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material7 in renderer7.materials)
					{
						material7.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Bringer") && index == 6)
			{
				foreach (Renderer renderer8 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material8 in renderer8.materials)
					{
						material8.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// P90 uses the swathelm2 helmet at scale 1.05 with a small offset (0.005, 0, 0.015),
			// much larger than the 0.105 of Militaryhelmet4. Helmet scales are per asset.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90") && index == 0)
			{
				// swathelm2's offset (0.005, 0, 0.015) shifts it on X and Z only. The
				// Militaryhelmet1, 3, 4, 5 and 6 calls all move their helmet down on Y, by between
				// -0.055 and -0.1.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/swathelm2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, 0.015f), "swathelm2", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90") && index == 2)
			{
				// Swatbodyarmor uses the same scale and offset as the standard vest.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/swatbodyarmor", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "swatbodyarmor", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// A P90 item at index 1 matches this block alone. It ends up blue whatever colour its
			// materials had before, because the loop overwrites color on every slot.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90") && index == 1)
			{
				foreach (Renderer renderer9 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material9 in renderer9.materials)
					{
						// The blue component dominates this tint (0.65 against 0.04 and 0.08). It
						// is used on indices 1 and 3 of the police-style units.
						material9.color = new Color(0.041753f, 0.08349f, 0.654739f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90") && index == 3)
			{
				foreach (Renderer renderer10 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material10 in renderer10.materials)
					{
						// In 8-bit terms the blue is about (11, 21, 167): 0.041753, 0.08349 and
						// 0.654739, each times 255.
						material10.color = new Color(0.041753f, 0.08349f, 0.654739f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90") && index == 5)
			{
				foreach (Renderer renderer11 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material11 in renderer11.materials)
					{
						// Equal red, green and blue of 0.36 give a neutral grey at about a third
						// of full brightness. Index 5 and 6 items get this grey on the
						// police-style units.
						material11.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90") && index == 6)
			{
				foreach (Renderer renderer12 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material12 in renderer12.materials)
					{
						// 0.36 times 255 is 91.8, so this grey comes to about 92 on each 8-bit
						// channel.
						material12.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// Paratrooper variants have their own blocks and do not take anything from the base
			// unit. A change to one unit's look has to be repeated for its variant.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90(Paratrooper)") && index == 0)
			{
				// The paratrooper P90 passes the same helmet arguments as the base P90. It differs
				// only in its index 2 vest and in its colours on 1, 3 and 5.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/swathelm2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, 0.015f), "swathelm2", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90(Paratrooper)") && index == 2)
			{
				// The paratrooper vest is turned 90° about X and sits at Z +0.05 instead of -0.05,
				// with scale 1.055. Every paratrooper variant uses exactly these values and passes
				// "WAIST".
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/paratroopervest", 1.055f, new Vector3(90f, 0f, 0f), new Vector3(0f, -0.25f, 0.05f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// P90(Paratrooper) uses the 0.42/0.38/0.21 tint, not the blue of plain P90.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90(Paratrooper)") && index == 1)
			{
				foreach (Renderer renderer13 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material13 in renderer13.materials)
					{
						material13.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90(Paratrooper)") && index == 3)
			{
				foreach (Renderer renderer14 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material14 in renderer14.materials)
					{
						material14.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// Here index 5 gets the 0.42/0.38/0.21 tint while index 6 turns grey. Plain P90 makes
			// both grey, so the two indices are set separately.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90(Paratrooper)") && index == 5)
			{
				foreach (Renderer renderer15 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material15 in renderer15.materials)
					{
						material15.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90(Paratrooper)") && index == 6)
			{
				foreach (Renderer renderer16 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material16 in renderer16.materials)
					{
						// Index 6 is grey, so a P90(Paratrooper) soldier ends up with three tan
						// items (indices 1, 3 and 5) and one grey item (index 6).
						material16.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// Battlefield Medic swaps both the standard helmet and the standard vest for its own
			// assets, googlehelmetmedic and medicpack, and keeps tan on all four tinted slots.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic") && index == 0)
			{
				// The medic helmet uses scale 1.24 and offset (0.005, 0, -0). -0f compares equal
				// to 0f, so Z is effectively zero.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/googlehelmetmedic", 1.24f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, -0f), "gogglehelmet", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic") && index == 2)
			{
				// The medic pack passes "WAIST" with scale 1.025, slightly under the 1.05 of the
				// standard vest.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/medicpack", 1.025f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// A medic item at index 4 matches no medic block and keeps its colours, as on the
			// rifle units.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic") && index == 1)
			{
				foreach (Renderer renderer17 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material17 in renderer17.materials)
					{
						material17.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic") && index == 3)
			{
				foreach (Renderer renderer18 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material18 in renderer18.materials)
					{
						material18.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic") && index == 5)
			{
				foreach (Renderer renderer19 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material19 in renderer19.materials)
					{
						material19.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic") && index == 6)
			{
				foreach (Renderer renderer20 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material20 in renderer20.materials)
					{
						material20.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// The paratrooper medic keeps the base medic's helmet but swaps the pack for the
			// paratrooper vest.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic(Paratrooper)") && index == 0)
			{
				// This helmet call copies the base medic's argument for argument, including the
				// -0f Z offset.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/googlehelmetmedic", 1.24f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, -0f), "gogglehelmet", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic(Paratrooper)") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/paratroopervest", 1.055f, new Vector3(90f, 0f, 0f), new Vector3(0f, -0.25f, 0.05f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// The paratrooper medic's tints are tan on all four slots, the same as the base
			// medic's, so only the index 2 item tells the two apart.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic(Paratrooper)") && index == 1)
			{
				foreach (Renderer renderer21 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material21 in renderer21.materials)
					{
						material21.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic(Paratrooper)") && index == 3)
			{
				foreach (Renderer renderer22 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material22 in renderer22.materials)
					{
						material22.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic(Paratrooper)") && index == 5)
			{
				foreach (Renderer renderer23 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material23 in renderer23.materials)
					{
						material23.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic(Paratrooper)") && index == 6)
			{
				foreach (Renderer renderer24 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material24 in renderer24.materials)
					{
						material24.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// Militaryhelmet3 fits at scale 0.125 with offset (0, -0.075, 0.0125). Its Z offset is
			// 0.04 less than Militaryhelmet4's 0.0525.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade thrower") && index == 0)
			{
				// At 0.125, militaryhelmet3 is about 1.19 times Militaryhelmet4's 0.105 (0.125 /
				// 0.105 ≈ 1.19), and both drop by the same -0.075 on Y.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/militaryhelmet3", 0.125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade thrower") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade thrower") && index == 1)
			{
				foreach (Renderer renderer25 in cloth.GetComponentsInChildren<Renderer>())
				{
					// In 8-bit terms this green is about (39, 63, 43): 0.153777, 0.246198 and
					// 0.16983, each times 255.
					foreach (Material material25 in renderer25.materials)
					{
						// This tint has green highest (0.15, 0.25, 0.17). It is used on all four
						// tinted indices of this unit.
						material25.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			// Index 3 takes the same green as index 1. A change of shade means editing this block
			// together with those at indices 1, 5 and 6.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade thrower") && index == 3)
			{
				foreach (Renderer renderer26 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material26 in renderer26.materials)
					{
						material26.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade thrower") && index == 5)
			{
				foreach (Renderer renderer27 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material27 in renderer27.materials)
					{
						material27.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade thrower") && index == 6)
			{
				foreach (Renderer renderer28 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material28 in renderer28.materials)
					{
						material28.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			// The smoke grenade thrower repeats the grenade thrower's blocks exactly.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Smoke Grenade thrower") && index == 0)
			{
				// The == comparison is on whole strings, so the words this name shares with
				// "Grenade thrower" are not enough for either unit to match the other's blocks.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/militaryhelmet3", 0.125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Smoke Grenade thrower") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Smoke Grenade thrower") && index == 1)
			{
				foreach (Renderer renderer29 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material29 in renderer29.materials)
					{
						// The smoke grenade thrower's green items match the grenade thrower's
						// exactly, so this method dresses the two units identically.
						material29.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Smoke Grenade thrower") && index == 3)
			{
				foreach (Renderer renderer30 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material30 in renderer30.materials)
					{
						material30.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Smoke Grenade thrower") && index == 5)
			{
				foreach (Renderer renderer31 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material31 in renderer31.materials)
					{
						material31.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Smoke Grenade thrower") && index == 6)
			{
				foreach (Renderer renderer32 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material32 in renderer32.materials)
					{
						material32.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			// AWP matches the P90's helmet, armour and colours.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AWP") && index == 0)
			{
				// AWP shares the P90's swathelm2 fit. Six units pass these same values: P90,
				// P90(Paratrooper), AWP, Deagle, Remington and Remington(Paratrooper).
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/swathelm2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, 0.015f), "swathelm2", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AWP") && index == 2)
			{
				// swatbodyarmor appears at index 2 for P90, AWP, Dual Uzi, Riot Police, Deagle and
				// Remington, each time with scale 1.05 and offset (0, -0.25, -0.05).
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/swatbodyarmor", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "swatbodyarmor", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AWP") && index == 1)
			{
				foreach (Renderer renderer33 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material33 in renderer33.materials)
					{
						material33.color = new Color(0.041753f, 0.08349f, 0.654739f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AWP") && index == 3)
			{
				foreach (Renderer renderer34 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material34 in renderer34.materials)
					{
						material34.color = new Color(0.041753f, 0.08349f, 0.654739f);
					}
				}
			}
			// For an AWP item at index 5 only this block matches, and its materials turn grey. No
			// other block tests AWP together with index 5.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AWP") && index == 5)
			{
				foreach (Renderer renderer35 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material35 in renderer35.materials)
					{
						material35.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AWP") && index == 6)
			{
				foreach (Renderer renderer36 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material36 in renderer36.materials)
					{
						material36.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// Dual Uzi differs from the other swat-armour units only in its helmet. Its vest and
			// its four tints are the same as the P90's.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Dual Uzi") && index == 0)
			{
				// Dual Uzi wears a different asset ("Swathelm Variant") at scale 1 with no offset,
				// not swathelm2 at 1.05.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Swathelm Variant", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "Swathelm", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Dual Uzi") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/swatbodyarmor", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "swatbodyarmor", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Dual Uzi") && index == 1)
			{
				foreach (Renderer renderer37 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material37 in renderer37.materials)
					{
						material37.color = new Color(0.041753f, 0.08349f, 0.654739f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Dual Uzi") && index == 3)
			{
				foreach (Renderer renderer38 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material38 in renderer38.materials)
					{
						material38.color = new Color(0.041753f, 0.08349f, 0.654739f);
					}
				}
			}
			// Indices 5 and 6 are grey here, as on the other units in swat armour.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Dual Uzi") && index == 5)
			{
				foreach (Renderer renderer39 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material39 in renderer39.materials)
					{
						material39.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Dual Uzi") && index == 6)
			{
				foreach (Renderer renderer40 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material40 in renderer40.materials)
					{
						material40.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// Blitz shield takes the Militaryhelmet5 fit and the green-and-grey split of AK-47,
			// but gives Militaryvest2 its own scale and name string.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Blitz shield") && index == 0)
			{
				// Militaryhelmet5 sits at Y -0.095, 0.02 lower than Militaryhelmet4's -0.075, with
				// Z 0.0125.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet5", 0.105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.095f, 0.0125f), "Militaryhelmet5", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Blitz shield") && index == 2)
			{
				// The Blitz shield vest uses scale 1 and passes "WAIST", where the other
				// Militaryvest2 wearers use 1.05 and "Militaryvest2".
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Blitz shield") && index == 1)
			{
				// This unit mixes tints: green on 1 and 3, grey on 5 and 6.
				foreach (Renderer renderer41 in cloth.GetComponentsInChildren<Renderer>())
				{
					// Green on 1 and 3 follows the AK-47 pattern, not the all-green one of the
					// grenade throwers.
					foreach (Material material41 in renderer41.materials)
					{
						material41.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Blitz shield") && index == 3)
			{
				foreach (Renderer renderer42 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material42 in renderer42.materials)
					{
						material42.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Blitz shield") && index == 5)
			{
				foreach (Renderer renderer43 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material43 in renderer43.materials)
					{
						material43.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Blitz shield") && index == 6)
			{
				foreach (Renderer renderer44 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material44 in renderer44.materials)
					{
						material44.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// Riot Police wears the swat armour and the blue and grey tints of the P90 units, but
			// with its own Riothelmet2, at the same scale 1.05 as swathelm2.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police") && index == 0)
			{
				// The riot helmet is offset only on X (0.01), at scale 1.05.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Riothelmet2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.01f, 0f, 0f), "Riothelmet2", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/swatbodyarmor", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "swatbodyarmor", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police") && index == 1)
			{
				foreach (Renderer renderer45 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material45 in renderer45.materials)
					{
						material45.color = new Color(0.041753f, 0.08349f, 0.654739f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police") && index == 3)
			{
				foreach (Renderer renderer46 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material46 in renderer46.materials)
					{
						material46.color = new Color(0.041753f, 0.08349f, 0.654739f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police") && index == 5)
			{
				foreach (Renderer renderer47 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material47 in renderer47.materials)
					{
						material47.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police") && index == 6)
			{
				foreach (Renderer renderer48 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material48 in renderer48.materials)
					{
						material48.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// FN-Scar wears the same helmet, vest and all-index tint as the Javelin unit.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar") && index == 0)
			{
				// This helmet line is identical to the Javelin one. Nine units pass these exact
				// values: Javelin, Bringer, FN-Scar, M249, SS2 AR, Grenade Launcher and the
				// paratrooper variants of FN-Scar, M249 and SS2 AR.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet4", 0.105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar") && index == 1)
			{
				foreach (Renderer renderer49 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material49 in renderer49.materials)
					{
						material49.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar") && index == 3)
			{
				foreach (Renderer renderer50 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material50 in renderer50.materials)
					{
						material50.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar") && index == 5)
			{
				foreach (Renderer renderer51 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material51 in renderer51.materials)
					{
						material51.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar") && index == 6)
			{
				foreach (Renderer renderer52 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material52 in renderer52.materials)
					{
						material52.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// The paratrooper variant keeps the base helmet and tint but swaps in the paratrooper
			// vest.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar(Paratrooper)") && index == 0)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet4", 0.105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			// The paratroopervest's Z offset of +0.05 lies 0.1 from Militaryvest2's -0.05, and its
			// 90° turn about X is the only rotation among the vest calls apart from Juggarmor's.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar(Paratrooper)") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/paratroopervest", 1.055f, new Vector3(90f, 0f, 0f), new Vector3(0f, -0.25f, 0.05f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// FN-Scar(Paratrooper) keeps tan on all four slots. Unlike P90(Paratrooper), it has no
			// grey slot to tell the variant apart by colour.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar(Paratrooper)") && index == 1)
			{
				foreach (Renderer renderer53 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material53 in renderer53.materials)
					{
						material53.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar(Paratrooper)") && index == 3)
			{
				foreach (Renderer renderer54 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material54 in renderer54.materials)
					{
						material54.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar(Paratrooper)") && index == 5)
			{
				foreach (Renderer renderer55 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material55 in renderer55.materials)
					{
						material55.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar(Paratrooper)") && index == 6)
			{
				foreach (Renderer renderer56 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material56 in renderer56.materials)
					{
						material56.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// M249 repeats the FN-Scar set exactly.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249") && index == 0)
			{
				// An M249 item at index 2 matches only the vest block below. The helmet and tint
				// blocks for M249 fail on the index test.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet4", 0.105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249") && index == 1)
			{
				foreach (Renderer renderer57 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material57 in renderer57.materials)
					{
						material57.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249") && index == 3)
			{
				foreach (Renderer renderer58 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material58 in renderer58.materials)
					{
						material58.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249") && index == 5)
			{
				foreach (Renderer renderer59 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material59 in renderer59.materials)
					{
						material59.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249") && index == 6)
			{
				foreach (Renderer renderer60 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material60 in renderer60.materials)
					{
						material60.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// M249(Paratrooper) follows the FN-Scar(Paratrooper) pattern: Militaryhelmet4, the
			// paratroopervest, and tan on all four slots.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249(Paratrooper)") && index == 0)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet4", 0.105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249(Paratrooper)") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/paratroopervest", 1.055f, new Vector3(90f, 0f, 0f), new Vector3(0f, -0.25f, 0.05f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249(Paratrooper)") && index == 1)
			{
				foreach (Renderer renderer61 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material61 in renderer61.materials)
					{
						material61.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249(Paratrooper)") && index == 3)
			{
				foreach (Renderer renderer62 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material62 in renderer62.materials)
					{
						material62.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249(Paratrooper)") && index == 5)
			{
				foreach (Renderer renderer63 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material63 in renderer63.materials)
					{
						material63.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249(Paratrooper)") && index == 6)
			{
				foreach (Renderer renderer64 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material64 in renderer64.materials)
					{
						material64.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// AR-15 pairs Militaryhelmet3 with the standard vest and tints all four indices green.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15") && index == 0)
			{
				// militaryhelmet3 is written in lower case in both its path and its name string,
				// while Militaryhelmet4 and 5 start with a capital. Seven units load it: both
				// grenade throwers, AR-15, VSS MK1, their paratrooper variants and RPG.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/militaryhelmet3", 0.125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// AR-15 is tinted green on all four slots, like the grenade throwers. RPG, AK-47 and
			// Blitz shield use green only on 1 and 3.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15") && index == 1)
			{
				foreach (Renderer renderer65 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material65 in renderer65.materials)
					{
						material65.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15") && index == 3)
			{
				foreach (Renderer renderer66 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material66 in renderer66.materials)
					{
						material66.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15") && index == 5)
			{
				foreach (Renderer renderer67 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material67 in renderer67.materials)
					{
						material67.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15") && index == 6)
			{
				foreach (Renderer renderer68 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material68 in renderer68.materials)
					{
						material68.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			// AR-15(Paratrooper) keeps the AR-15 helmet and green tints, and swaps only its index
			// 2 item for the paratrooper vest.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15(Paratrooper)") && index == 0)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/militaryhelmet3", 0.125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15(Paratrooper)") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/paratroopervest", 1.055f, new Vector3(90f, 0f, 0f), new Vector3(0f, -0.25f, 0.05f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15(Paratrooper)") && index == 1)
			{
				foreach (Renderer renderer69 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material69 in renderer69.materials)
					{
						material69.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15(Paratrooper)") && index == 3)
			{
				foreach (Renderer renderer70 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material70 in renderer70.materials)
					{
						material70.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15(Paratrooper)") && index == 5)
			{
				foreach (Renderer renderer71 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material71 in renderer71.materials)
					{
						material71.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15(Paratrooper)") && index == 6)
			{
				foreach (Renderer renderer72 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material72 in renderer72.materials)
					{
						material72.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			// AK-47 pairs Militaryhelmet5 with the standard vest. Indices 1 and 3 are green and 5
			// and 6 are grey.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47") && index == 0)
			{
				// AK-47, its paratrooper variant and Blitz shield are the three units that load
				// Militaryhelmet5, all with the same arguments.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet5", 0.105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.095f, 0.0125f), "Militaryhelmet5", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// AK-47's green on 1 and 3 and grey on 5 and 6 give it two colour families, where the
			// AR-15 above is green throughout.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47") && index == 1)
			{
				foreach (Renderer renderer73 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material73 in renderer73.materials)
					{
						material73.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47") && index == 3)
			{
				foreach (Renderer renderer74 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material74 in renderer74.materials)
					{
						material74.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47") && index == 5)
			{
				foreach (Renderer renderer75 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material75 in renderer75.materials)
					{
						material75.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47") && index == 6)
			{
				foreach (Renderer renderer76 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material76 in renderer76.materials)
					{
						material76.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// The paratrooper AK-47 keeps grey on 5 and 6 like its base unit, unlike
			// FN-Scar(Paratrooper), which is all tan. Each variant copies its own base unit's
			// colours here.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47(Paratrooper)") && index == 0)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet5", 0.105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.095f, 0.0125f), "Militaryhelmet5", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47(Paratrooper)") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/paratroopervest", 1.055f, new Vector3(90f, 0f, 0f), new Vector3(0f, -0.25f, 0.05f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47(Paratrooper)") && index == 1)
			{
				foreach (Renderer renderer77 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material77 in renderer77.materials)
					{
						material77.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47(Paratrooper)") && index == 3)
			{
				foreach (Renderer renderer78 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material78 in renderer78.materials)
					{
						material78.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47(Paratrooper)") && index == 5)
			{
				foreach (Renderer renderer79 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material79 in renderer79.materials)
					{
						material79.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47(Paratrooper)") && index == 6)
			{
				foreach (Renderer renderer80 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material80 in renderer80.materials)
					{
						material80.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// Deagle matches the P90's helmet, armour and colours.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Deagle") && index == 0)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/swathelm2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, 0.015f), "swathelm2", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Deagle") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/swatbodyarmor", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "swatbodyarmor", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// Deagle, AWP, P90, Remington, Riot Police and Dual Uzi are the six units tinted blue
			// on 1 and 3. Each block holds its own copy of the colour literal.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Deagle") && index == 1)
			{
				foreach (Renderer renderer81 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material81 in renderer81.materials)
					{
						material81.color = new Color(0.041753f, 0.08349f, 0.654739f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Deagle") && index == 3)
			{
				foreach (Renderer renderer82 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material82 in renderer82.materials)
					{
						material82.color = new Color(0.041753f, 0.08349f, 0.654739f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Deagle") && index == 5)
			{
				foreach (Renderer renderer83 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material83 in renderer83.materials)
					{
						material83.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Deagle") && index == 6)
			{
				foreach (Renderer renderer84 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material84 in renderer84.materials)
					{
						material84.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// The flamethrower helmet comes from Militaryhelmet1 at scale 0.215, about twice
			// Militaryhelmet4's 0.105, with offset (0, -0.1, 0.045).
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Flamethrower") && index == 0)
			{
				// The name string passed here is "flamehead", not the asset's own name, just as
				// several vests pass "WAIST" and the medic helmet passes "gogglehelmet".
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet1", 0.215f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.1f, 0.045f), "flamehead", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Flamethrower") && index == 2)
			{
				// Juggarmor is turned 100° about Y and lowered by 0.9 at scale 0.4. Minigun uses
				// the same values.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Juggarmor", 0.4f, new Vector3(0f, 100f, 0f), new Vector3(0f, -0.9f, 0.1f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// Flamethrower uses only the 0.36 grey, on indices 1, 3 and 4. No tan, green or blue
			// is applied to this unit.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Flamethrower") && index == 1)
			{
				foreach (Renderer renderer85 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material85 in renderer85.materials)
					{
						material85.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Flamethrower") && index == 3)
			{
				foreach (Renderer renderer86 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material86 in renderer86.materials)
					{
						material86.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// Flamethrower and Minigun tint index 4 instead of 5 and 6. Their items at 5 and 6
			// keep their own colours.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Flamethrower") && index == 4)
			{
				foreach (Renderer renderer87 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material87 in renderer87.materials)
					{
						material87.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// Remington matches the P90's helmet, armour and colours.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington") && index == 0)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/swathelm2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, 0.015f), "swathelm2", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/swatbodyarmor", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "swatbodyarmor", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington") && index == 1)
			{
				foreach (Renderer renderer88 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material88 in renderer88.materials)
					{
						material88.color = new Color(0.041753f, 0.08349f, 0.654739f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington") && index == 3)
			{
				foreach (Renderer renderer89 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material89 in renderer89.materials)
					{
						material89.color = new Color(0.041753f, 0.08349f, 0.654739f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington") && index == 5)
			{
				foreach (Renderer renderer90 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material90 in renderer90.materials)
					{
						material90.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington") && index == 6)
			{
				foreach (Renderer renderer91 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material91 in renderer91.materials)
					{
						material91.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// The Remington paratrooper repeats the P90 paratrooper's mix: tan on 1, 3 and 5, grey
			// on 6.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington(Paratrooper)") && index == 0)
			{
				// The Remington paratrooper wears swathelm2 with the paratroopervest, like
				// P90(Paratrooper). It is the only Remington unit without swatbodyarmor.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/swathelm2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, 0.015f), "swathelm2", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington(Paratrooper)") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/paratroopervest", 1.055f, new Vector3(90f, 0f, 0f), new Vector3(0f, -0.25f, 0.05f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington(Paratrooper)") && index == 1)
			{
				foreach (Renderer renderer92 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material92 in renderer92.materials)
					{
						material92.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington(Paratrooper)") && index == 3)
			{
				foreach (Renderer renderer93 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material93 in renderer93.materials)
					{
						material93.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington(Paratrooper)") && index == 5)
			{
				foreach (Renderer renderer94 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material94 in renderer94.materials)
					{
						material94.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington(Paratrooper)") && index == 6)
			{
				foreach (Renderer renderer95 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material95 in renderer95.materials)
					{
						material95.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// Gogglehelmet is attached at scale 1 with zero offset and no rotation, so the asset
			// fits the bone as it is.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Cheytac Intervention") && index == 0)
			{
				// Cheytac Intervention, Artillery-strike caller and one of the Lieutenant's two
				// helmet choices load gogglehelmet, each with scale 1, no rotation and zero
				// offset.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/gogglehelmet", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "gogglehelmet", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Cheytac Intervention") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// Cheytac's tints are tan on all four slots, matching the Militaryvest2 rifle units
			// rather than the swat units.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Cheytac Intervention") && index == 1)
			{
				foreach (Renderer renderer96 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material96 in renderer96.materials)
					{
						material96.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Cheytac Intervention") && index == 3)
			{
				foreach (Renderer renderer97 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material97 in renderer97.materials)
					{
						material97.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Cheytac Intervention") && index == 5)
			{
				foreach (Renderer renderer98 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material98 in renderer98.materials)
					{
						material98.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Cheytac Intervention") && index == 6)
			{
				foreach (Renderer renderer99 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material99 in renderer99.materials)
					{
						material99.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// SS2 AR repeats the FN-Scar set exactly.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR") && index == 0)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet4", 0.105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR") && index == 1)
			{
				foreach (Renderer renderer100 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material100 in renderer100.materials)
					{
						material100.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR") && index == 3)
			{
				foreach (Renderer renderer101 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material101 in renderer101.materials)
					{
						material101.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR") && index == 5)
			{
				foreach (Renderer renderer102 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material102 in renderer102.materials)
					{
						material102.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR") && index == 6)
			{
				foreach (Renderer renderer103 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material103 in renderer103.materials)
					{
						material103.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR(Paratrooper)") && index == 0)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet4", 0.105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR(Paratrooper)") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/paratroopervest", 1.055f, new Vector3(90f, 0f, 0f), new Vector3(0f, -0.25f, 0.05f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR(Paratrooper)") && index == 1)
			{
				foreach (Renderer renderer104 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material104 in renderer104.materials)
					{
						material104.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR(Paratrooper)") && index == 3)
			{
				foreach (Renderer renderer105 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material105 in renderer105.materials)
					{
						material105.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR(Paratrooper)") && index == 5)
			{
				foreach (Renderer renderer106 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material106 in renderer106.materials)
					{
						material106.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR(Paratrooper)") && index == 6)
			{
				foreach (Renderer renderer107 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material107 in renderer107.materials)
					{
						material107.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// VSS MK1 repeats the AR-15 set exactly.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1") && index == 0)
			{
				// VSS MK1 and its paratrooper variant tint all four slots green, as do AR-15, its
				// variant and both grenade throwers.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/militaryhelmet3", 0.125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1") && index == 1)
			{
				foreach (Renderer renderer108 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material108 in renderer108.materials)
					{
						material108.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1") && index == 3)
			{
				foreach (Renderer renderer109 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material109 in renderer109.materials)
					{
						material109.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1") && index == 5)
			{
				foreach (Renderer renderer110 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material110 in renderer110.materials)
					{
						material110.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1") && index == 6)
			{
				foreach (Renderer renderer111 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material111 in renderer111.materials)
					{
						material111.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1(Paratrooper)") && index == 0)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/militaryhelmet3", 0.125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1(Paratrooper)") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/paratroopervest", 1.055f, new Vector3(90f, 0f, 0f), new Vector3(0f, -0.25f, 0.05f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1(Paratrooper)") && index == 1)
			{
				foreach (Renderer renderer112 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material112 in renderer112.materials)
					{
						material112.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1(Paratrooper)") && index == 3)
			{
				foreach (Renderer renderer113 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material113 in renderer113.materials)
					{
						material113.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1(Paratrooper)") && index == 5)
			{
				foreach (Renderer renderer114 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material114 in renderer114.materials)
					{
						material114.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1(Paratrooper)") && index == 6)
			{
				foreach (Renderer renderer115 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material115 in renderer115.materials)
					{
						material115.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Minigun") && index == 0)
			{
				// Juggernauthelm needs scale 0.0115 and a -90° turn about X to fit. That is about
				// a ninth of Militaryhelmet4's 0.105.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Juggernauthelm", 0.0115f, new Vector3(-90f, 0f, 0f), new Vector3(0f, -0.05f, -0.05f), "Juggernauthelm", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Minigun") && index == 2)
			{
				// Minigun's Juggarmor call repeats the Flamethrower's, and both pass "WAIST".
				// These two are the only units whose index 2 model is Juggarmor.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Juggarmor", 0.4f, new Vector3(0f, 100f, 0f), new Vector3(0f, -0.9f, 0.1f), "WAIST", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Minigun") && index == 1)
			{
				foreach (Renderer renderer116 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material116 in renderer116.materials)
					{
						// Minigun's tints are all grey, on indices 1, 3 and 4, the same set as the
						// Flamethrower's.
						material116.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Minigun") && index == 3)
			{
				foreach (Renderer renderer117 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material117 in renderer117.materials)
					{
						material117.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// Index 4 is tinted here instead of 5 and 6, as on the Flamethrower.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Minigun") && index == 4)
			{
				foreach (Renderer renderer118 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material118 in renderer118.materials)
					{
						material118.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// RPG pairs Militaryhelmet3 with green on 1 and 3 and grey on 5 and 6.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("RPG") && index == 0)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/militaryhelmet3", 0.125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("RPG") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("RPG") && index == 1)
			{
				foreach (Renderer renderer119 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material119 in renderer119.materials)
					{
						material119.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("RPG") && index == 3)
			{
				foreach (Renderer renderer120 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material120 in renderer120.materials)
					{
						material120.color = new Color(0.153777f, 0.246198f, 0.16983f);
					}
				}
			}
			// RPG shares this green-and-grey split with AK-47, AK-47(Paratrooper) and Blitz
			// shield.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("RPG") && index == 5)
			{
				foreach (Renderer renderer121 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material121 in renderer121.materials)
					{
						material121.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("RPG") && index == 6)
			{
				foreach (Renderer renderer122 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material122 in renderer122.materials)
					{
						material122.color = new Color(0.36f, 0.36f, 0.36f);
					}
				}
			}
			// Grenade Launcher repeats the FN-Scar set exactly.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade Launcher") && index == 0)
			{
				// Although its name shares a word with the grenade throwers, Grenade Launcher
				// wears the FN-Scar set, not their militaryhelmet3 and green.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet4", 0.105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade Launcher") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade Launcher") && index == 1)
			{
				foreach (Renderer renderer123 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material123 in renderer123.materials)
					{
						material123.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade Launcher") && index == 3)
			{
				foreach (Renderer renderer124 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material124 in renderer124.materials)
					{
						material124.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade Launcher") && index == 5)
			{
				foreach (Renderer renderer125 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material125 in renderer125.materials)
					{
						material125.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade Launcher") && index == 6)
			{
				foreach (Renderer renderer126 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material126 in renderer126.materials)
					{
						material126.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// The artillery-strike caller wears the plain gogglehelmet with the standard vest and
			// the tan tint.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery-strike caller") && index == 0)
			{
				// Apart from the helmet, this unit matches the tan Militaryvest2 units slot for
				// slot.
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/gogglehelmet", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "gogglehelmet", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery-strike caller") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery-strike caller") && index == 1)
			{
				foreach (Renderer renderer127 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material127 in renderer127.materials)
					{
						material127.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery-strike caller") && index == 3)
			{
				foreach (Renderer renderer128 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material128 in renderer128.materials)
					{
						material128.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery-strike caller") && index == 5)
			{
				foreach (Renderer renderer129 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material129 in renderer129.materials)
					{
						material129.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery-strike caller") && index == 6)
			{
				foreach (Renderer renderer130 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material130 in renderer130.materials)
					{
						material130.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			// Random.Range is reached only for a Lieutenant item at index 0, because the roll sits
			// inside this block and the items at other indices skip it.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Lieutenant") && index == 0)
			{
				// The integer overload of Random.Range excludes the upper bound, so helmetChoice is 0 or 1
				// with a chance of one half each. The two branches below cover both values, so
				// each Lieutenant gets exactly one of the two helmets.
				int helmetChoice = UnityEngine.Random.Range(0, 2);
				// The roll happens on every call for index 0, so Lieutenants can differ from one
				// another, and a second call for the same item rolls again.
				if (helmetChoice == 0)
				{
					ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/gogglehelmet", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "gogglehelmet", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
				}
				if (helmetChoice == 1)
				{
					// Militaryhelmet6 fits at scale 0.115 with offset (0, -0.055, 0.0415). These
					// values belong to this asset only.
					ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryhelmet6", 0.115f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.055f, 0.0415f), "Militaryhelmet6", UnitRig.GearType.Arms, UnitRig.EquipType.Default);
				}
			}
			// The vest and tints of Lieutenant do not depend on the helmet picked above.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Lieutenant") && index == 2)
			{
				ObviZa.SetBundleObjectToBone(cloth, directory + "/clothes/Militaryvest2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", UnitRig.GearType.Back, UnitRig.EquipType.Default);
			}
			// Lieutenant is tan on all four slots. The blocks after this one test only indices 3,
			// 5 and 6 of the same unit, and then the method returns.
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Lieutenant") && index == 1)
			{
				foreach (Renderer renderer131 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material131 in renderer131.materials)
					{
						material131.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Lieutenant") && index == 3)
			{
				foreach (Renderer renderer132 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material132 in renderer132.materials)
					{
						material132.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Lieutenant") && index == 5)
			{
				foreach (Renderer renderer133 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material133 in renderer133.materials)
					{
						material133.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
			if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Lieutenant") && index == 6)
			{
				foreach (Renderer renderer134 in cloth.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material134 in renderer134.materials)
					{
						material134.color = new Color(0.420029f, 0.376521f, 0.214068f);
					}
				}
			}
		}
	}
}
