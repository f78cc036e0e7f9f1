/*
 * Tunes one combat-move GameObject of a unit, depending on which unit it belongs to and, for some
 * units, on which move slot it occupies. The method checks the unit's name against a fixed set of
 * names through UModLoader.UFunctions. For each match it finds components with
 * GetComponentInChildren and overwrites or scales their fields. The blocks are independent ifs,
 * not else-ifs, so every block whose name matches runs, in file order. Multiplied fields compound
 * if the same move is passed in more than once, while assigned fields simply end at the same value
 * again.
 */
using Landfall.TABS;
using UnityEngine;

namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        /// <summary>
        /// Mutates the components under move in place and returns nothing; index is compared only
        /// against 2 for the rifle-type units and 0 for the tank's dodge move, and every other
        /// block applies whatever index is passed.
        /// </summary>
        public void EditCombatMoves(GameObject move, int index, Unit unit, LandfallUnitDatabase db)
        {
            // Each block recomputes ModName(unit.Entity) and compares it with the ModNamify form
            // of a literal name, so a unit matches only when both sides normalise to the same
            // string.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Cheytac Intervention"))
            {
                // Only the move in slot 2 gets these range and condition edits; other moves of
                // this unit pass through untouched.
                if (index == 2)
                {
                    // Unlike most later blocks, there is no presence check here: the move must
                    // have a DodgeMove and a ConditionalEvent whose events[0] holds at least two
                    // conditions, or these lines throw a NullReferenceException or an index error.
                    move.GetComponentInChildren<DodgeMove>().maxRange = 600;
                        move.GetComponentInChildren<DodgeMove>().minRange = 0;
                        // Among the four slot-2 blocks, only this one sets extraRange; the AWP
                        // block otherwise applies the same values but leaves extraRange as it was.
                        move.GetComponentInChildren<ConditionalEvent>().extraRange = 600;
                        // ignoreInPossession is true here and in the AWP block, but false for M249
                        // and Lieutenant, which is the only condition-level difference between
                        // these blocks.
                        move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[0].ignoreInPossession = true;
                        move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[0].value = 1;
                        move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[1].value = 600;
                        // Each GetComponentInChildren call searches move and its children again
                        // and returns the first match, so if several ConditionalEvents exist, only
                        // that first one is edited.
                        move.GetComponentInChildren<ConditionalEvent>().ignorePossession = false;
                        move.GetComponentInChildren<ConditionalEvent>().controllableByPlayer = true;
                }
            }
            // Same slot-2 pattern as above, with a shorter dodge range of 180 and no extraRange
            // change.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("M249"))
            {
                if (index == 2)
                {
                    // minRange 0 with maxRange 180 lets the dodge trigger anywhere from
                    // point-blank out to 180.
                    move.GetComponentInChildren<DodgeMove>().maxRange = 180;
                        move.GetComponentInChildren<DodgeMove>().minRange = 0;
                        move.GetComponentInChildren<ConditionalEvent>().ignorePossession = false;
                        move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[0].ignoreInPossession = false;
                        move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[0].value = 1;
                        move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[1].value = 600;
                        move.GetComponentInChildren<ConditionalEvent>().controllableByPlayer = true;
                }
            }
            // Same slot-2 pattern with the shortest dodge range of the group, 100; the condition
            // values 1 and 600 match the other three units.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Lieutenant"))
            {
                if (index == 2)
                {
                    move.GetComponentInChildren<DodgeMove>().maxRange = 100;
                        move.GetComponentInChildren<DodgeMove>().minRange = 0;
                        move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[0].ignoreInPossession = false;
                        move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[0].value = 1;
                        move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[1].value = 600;
                        move.GetComponentInChildren<ConditionalEvent>().ignorePossession = false;
                        move.GetComponentInChildren<ConditionalEvent>().controllableByPlayer = true;
                }
            }
            // Applies the same slot-2 values as the Cheytac block (range 600, ignoreInPossession
            // true), except that extraRange is not set.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AWP"))
            {
                if (index == 2)
                {
                    move.GetComponentInChildren<DodgeMove>().maxRange = 600;
                        move.GetComponentInChildren<DodgeMove>().minRange = 0;
                        move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[0].ignoreInPossession = true;
                        move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[0].value = 1;
                        move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[1].value = 600;
                        move.GetComponentInChildren<ConditionalEvent>().ignorePossession = false;
                        move.GetComponentInChildren<ConditionalEvent>().controllableByPlayer = true;
                }
            }
            // For the tank, only the move at slot 0 gets the dodge changes, while its BlockMove
            // edits further down apply at any index.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank"))
            {
                if (index == 0)
                {
                    // Unity's bool conversion on a component is false when GetComponentInChildren
                    // found nothing, so moves without a DodgeMove skip the block instead of
                    // throwing.
                    if (move.GetComponentInChildren<DodgeMove>())
                    {
                        // The component is fetched once into a local here, instead of searching
                        // again for every field as the other blocks do.
                        DodgeMove evasiveManeours = move.GetComponentInChildren<DodgeMove>();
                        // Scales the existing value rather than setting it: a speed of 1.0 becomes
                        // 0.2, and a second call on the same move would make it 0.04.
                        evasiveManeours.animationSpeedWhenPositiveCurve *= 0.2f;
                        evasiveManeours.forceMultiplier = 1.5f;
                        // Both the null check and the length check are needed before moves[0] is
                        // touched; an empty array would otherwise throw IndexOutOfRangeException.
                        if (evasiveManeours.moves != null)
                        {
                            if (evasiveManeours.moves.Length > 0)
                            {
                                // Only the first entry of moves is reconfigured; any further
                                // entries keep their own direction and body settings.
                                evasiveManeours.moves[0].forceDirection = CombatMoveDataInstance.ForceDirection.Default;
                                evasiveManeours.moves[0].rigidbodyToMove = CombatMoveDataInstance.RigidBodyToMove.RootBody;
                                evasiveManeours.moves[0].setDirectionContiniouiouss = true;
                                evasiveManeours.moves[0].normalize = false;
                            }
                        }
                    }
                }
            }
            // Applies to every move of this unit that has a Parry, regardless of index.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Riot Police"))
            {
                if (move.GetComponentInChildren<Parry>())
                {
                    // Halves whatever force the parry already had, for example 400 becomes 200.
                    move.GetComponentInChildren<Parry>().force *= 0.5f;
                    // soundRef is a string key, so the parry plays whatever sound is registered
                    // under this path instead of its previous one.
                    move.GetComponentInChildren<Parry>().soundRef = "Modernization/metalclang";
                }
            }
            // First of four consecutive Flamethrower blocks, all applied to the same move in this
            // order.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Flamethrower"))
            {
                if (move.GetComponentInChildren<ConditionalEvent>())
                {
                    move.GetComponentInChildren<ConditionalEvent>().extraRange = 0;
                    // controllableByPlayer stays true after the next block, which changes only the
                    // range.
                    move.GetComponentInChildren<ConditionalEvent>().controllableByPlayer = true;
                }
            }
            // Runs right after the block above on the same ConditionalEvent, so extraRange ends at
            // 25, not 0.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Flamethrower"))
            {
                if (move.GetComponentInChildren<ConditionalEvent>())
                {
                    move.GetComponentInChildren<ConditionalEvent>().extraRange = 25;
                    // Passes the same first-found ConditionalEvent along with 25f, so the same
                    // range goes both into the field and into this runtime call.
                    PortRuntime.SetConditionalRange(move.GetComponentInChildren<ConditionalEvent>(), 25f);
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Flamethrower"))
            {
                if (move.GetComponentInChildren<ParticleSystem>())
                {
                    move.GetComponentInChildren<ParticleSystem>().transform.localScale *= 1f;
                    move.GetComponentInChildren<ParticleSystem>().playbackSpeed *= 1f;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Flamethrower"))
            {
                // Only moves with an AudioSource under them are affected; the sound is set to
                // loop.
                if (move.GetComponentInChildren<AudioSource>())
                {
                    move.GetComponentInChildren<AudioSource>().loop = true;
                    // Setting name on a component renames the GameObject the AudioSource sits on;
                    // the assigned clip is not changed here.
                    move.GetComponentInChildren<AudioSource>().name = "Modernization/flamethrower";
                }
            }
            // A second, separate Riot Police block: besides the parry edits above, any DodgeMove
            // on the same move is switched off.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Riot Police"))
            {
                if (move.GetComponentInChildren<DodgeMove>())
                {
                    move.GetComponentInChildren<DodgeMove>().enabled = false;
                }
            }
            // Drone and Transport plane get identical Wings, RotationSpring, GoToBodyPart and
            // DodgeMove settings in the blocks that follow.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Drone"))
            {
                if (move.GetComponentInChildren<Wings>())
                {
                    // A zero scale collapses the Wings object and every child transform under it
                    // to zero size, while the component itself stays active.
                    move.GetComponentInChildren<Wings>().transform.localScale *= 0f;
                        // Multiplies the current force, so a base of 10 becomes 13.5, and running
                        // this method twice on the same move would give about 18.2.
                        move.GetComponentInChildren<Wings>().flightForce *= 1.35f;
                        move.GetComponentInChildren<Wings>().heightVariance = 1;
                        // legForceMultiplier is assigned, not scaled, so the result does not
                        // depend on the prefab's earlier value.
                        move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                        move.GetComponentInChildren<Wings>().rotationTorque = 1;
                        move.GetComponentInChildren<Wings>().variationSpeed = 1;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Drone"))
            {
                // The aircraft blocks also check for a RotationSpring before editing it; only
                // Drone and Transport plane also set gravity, to -100.
                if (move.GetComponentInChildren<RotationSpring>())
                {
                    move.GetComponentInChildren<RotationSpring>().stuck = true;
                        move.GetComponentInChildren<RotationSpring>().drag = -100;
                        move.GetComponentInChildren<RotationSpring>().gravity = -100f;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Drone"))
            {
                // Both flags are assigned true for every aircraft unit in this method that has a
                // GoToBodyPart.
                if (move.GetComponentInChildren<GoToBodyPart>())
                {
                    move.GetComponentInChildren<GoToBodyPart>().useCenterOfMass = true;
                        move.GetComponentInChildren<GoToBodyPart>().setRotation = true;
                }
            }
            // The DodgeMove is disabled, and its forceMultiplier is still set to 1; the value is
            // kept on the disabled component.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Drone"))
            {
                if (move.GetComponentInChildren<DodgeMove>())
                {
                    move.GetComponentInChildren<DodgeMove>().enabled = false;
                    move.GetComponentInChildren<DodgeMove>().forceMultiplier = 1;
                }
            }
            // Same four-block pattern and values as the Drone, including the 1.35 flight-force
            // scale.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Transport plane"))
            {
                if (move.GetComponentInChildren<Wings>())
                {
                    move.GetComponentInChildren<Wings>().transform.localScale *= 0f;
                        move.GetComponentInChildren<Wings>().flightForce *= 1.35f;
                        move.GetComponentInChildren<Wings>().heightVariance = 1;
                        move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                        move.GetComponentInChildren<Wings>().rotationTorque = 1;
                        move.GetComponentInChildren<Wings>().variationSpeed = 1;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Transport plane"))
            {
                if (move.GetComponentInChildren<RotationSpring>())
                {
                    // Same stuck, drag and gravity values as the Drone's RotationSpring.
                    move.GetComponentInChildren<RotationSpring>().stuck = true;
                        move.GetComponentInChildren<RotationSpring>().drag = -100;
                        move.GetComponentInChildren<RotationSpring>().gravity = -100f;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Transport plane"))
            {
                if (move.GetComponentInChildren<GoToBodyPart>())
                {
                    move.GetComponentInChildren<GoToBodyPart>().useCenterOfMass = true;
                        move.GetComponentInChildren<GoToBodyPart>().setRotation = true;
                }
            }
            // Last Transport plane block; after it, a Transport plane move with a DodgeMove ends
            // up with that dodge switched off.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Transport plane"))
            {
                if (move.GetComponentInChildren<DodgeMove>())
                {
                    move.GetComponentInChildren<DodgeMove>().enabled = false;
                    move.GetComponentInChildren<DodgeMove>().forceMultiplier = 1;
                }
            }
            // Runs for any tank move that contains a BlockMove, independent of the slot-0 dodge
            // edits earlier.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank"))
            {
                if (move.GetComponentInChildren<BlockMove>())
                {
                    // blockMoveImpulse and blockPower are assigned outright, so repeated calls
                    // leave them at 0.8 and 2.1.
                    move.GetComponentInChildren<BlockMove>().blockMoveImpulse = 0.8f;
                        move.GetComponentInChildren<BlockMove>().blockPower = 2.1f;
                        // Assigns whatever object the shared pool returns for this key as the
                        // block's slice effect.
                        move.GetComponentInChildren<BlockMove>().sliceEffect = UModLoader.UPool.MyPool.GetObject("Small Calliber Bullet hit");
                }
            }
            // F16, B2 Stealth Bomber and SR-71 Blackbird share one block pattern that differs only
            // in the flight-force factor: 3.5, 1.5 and 2.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("F16"))
            {
                if (move.GetComponentInChildren<Wings>())
                {
                    move.GetComponentInChildren<Wings>().transform.localScale *= 0f;
                        move.GetComponentInChildren<Wings>().flightForce *= 3.5f;
                        move.GetComponentInChildren<Wings>().heightVariance = 1f;
                        move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                        // rotationTorque is 10 for these three planes, against 1 for the drone,
                        // transport plane and helicopters.
                        move.GetComponentInChildren<Wings>().rotationTorque = 10;
                        move.GetComponentInChildren<Wings>().variationSpeed = 1f;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("F16"))
            {
                // Unlike the Drone and Transport plane, these planes set only stuck and drag on
                // the RotationSpring and keep its existing gravity.
                if (move.GetComponentInChildren<RotationSpring>())
                {
                    move.GetComponentInChildren<RotationSpring>().stuck = true;
                        move.GetComponentInChildren<RotationSpring>().drag = -100;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("F16"))
            {
                if (move.GetComponentInChildren<GoToBodyPart>())
                {
                    move.GetComponentInChildren<GoToBodyPart>().useCenterOfMass = true;
                        move.GetComponentInChildren<GoToBodyPart>().setRotation = true;
                }
            }
            // These DodgeMove blocks only disable the component and leave forceMultiplier
            // unchanged.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("F16"))
            {
                if (move.GetComponentInChildren<DodgeMove>())
                {
                    move.GetComponentInChildren<DodgeMove>().enabled = false;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("B2 Stealth Bomber"))
            {
                if (move.GetComponentInChildren<Wings>())
                {
                    move.GetComponentInChildren<Wings>().transform.localScale *= 0f;
                        // A base flight force of 10 becomes 15 here, against 35 for the F16.
                        move.GetComponentInChildren<Wings>().flightForce *= 1.5f;
                        move.GetComponentInChildren<Wings>().heightVariance = 1f;
                        move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                        move.GetComponentInChildren<Wings>().rotationTorque = 10;
                        move.GetComponentInChildren<Wings>().variationSpeed = 1f;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("B2 Stealth Bomber"))
            {
                if (move.GetComponentInChildren<RotationSpring>())
                {
                    move.GetComponentInChildren<RotationSpring>().stuck = true;
                        move.GetComponentInChildren<RotationSpring>().drag = -100;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("B2 Stealth Bomber"))
            {
                if (move.GetComponentInChildren<GoToBodyPart>())
                {
                    move.GetComponentInChildren<GoToBodyPart>().useCenterOfMass = true;
                        move.GetComponentInChildren<GoToBodyPart>().setRotation = true;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("B2 Stealth Bomber"))
            {
                if (move.GetComponentInChildren<DodgeMove>())
                {
                    move.GetComponentInChildren<DodgeMove>().enabled = false;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SR-71 Blackbird"))
            {
                if (move.GetComponentInChildren<Wings>())
                {
                    move.GetComponentInChildren<Wings>().transform.localScale *= 0f;
                        // Doubles the existing flight force, for example 10 becomes 20.
                        move.GetComponentInChildren<Wings>().flightForce *= 2f;
                        move.GetComponentInChildren<Wings>().heightVariance = 1f;
                        move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                        move.GetComponentInChildren<Wings>().rotationTorque = 10;
                        move.GetComponentInChildren<Wings>().variationSpeed = 1f;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SR-71 Blackbird"))
            {
                if (move.GetComponentInChildren<RotationSpring>())
                {
                    move.GetComponentInChildren<RotationSpring>().stuck = true;
                        move.GetComponentInChildren<RotationSpring>().drag = -100;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SR-71 Blackbird"))
            {
                if (move.GetComponentInChildren<GoToBodyPart>())
                {
                    move.GetComponentInChildren<GoToBodyPart>().useCenterOfMass = true;
                        move.GetComponentInChildren<GoToBodyPart>().setRotation = true;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SR-71 Blackbird"))
            {
                if (move.GetComponentInChildren<DodgeMove>())
                {
                    move.GetComponentInChildren<DodgeMove>().enabled = false;
                }
            }
            // The helicopters use heightVariance 2 where every other aircraft uses 1, and they
            // have no RotationSpring or GoToBodyPart edits.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Attack helicopter"))
            {
                if (move.GetComponentInChildren<Wings>())
                {
                    move.GetComponentInChildren<Wings>().transform.localScale *= 0f;
                        // Scales the current flight force by 1.2, so 10 becomes 12.
                        move.GetComponentInChildren<Wings>().flightForce *= 1.2f;
                        move.GetComponentInChildren<Wings>().heightVariance = 2;
                        move.GetComponentInChildren<Wings>().variationSpeed = 1f;
                        move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                        move.GetComponentInChildren<Wings>().rotationTorque = 1;
                }
            }
            // The attack helicopter's dodge is switched off but its other fields stay as they
            // were.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Attack helicopter"))
            {
                if (move.GetComponentInChildren<DodgeMove>())
                {
                    move.GetComponentInChildren<DodgeMove>().enabled = false;
                }
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Transport helicopter"))
            {
                if (move.GetComponentInChildren<Wings>())
                {
                    move.GetComponentInChildren<Wings>().transform.localScale *= 0f;
                        // Slightly weaker lift scale than the attack helicopter: 1.15, so 10
                        // becomes 11.5.
                        move.GetComponentInChildren<Wings>().flightForce *= 1.15f;
                        move.GetComponentInChildren<Wings>().heightVariance = 2;
                        move.GetComponentInChildren<Wings>().variationSpeed = 1f;
                        move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                        move.GetComponentInChildren<Wings>().rotationTorque = 1;
                }
            }
            // Last block in the method; no later block for another name reaches this move, so the
            // transport helicopter ends with Wings tuned and its DodgeMove disabled.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Transport helicopter"))
            {
                if (move.GetComponentInChildren<DodgeMove>())
                {
                    move.GetComponentInChildren<DodgeMove>().enabled = false;
                }
            }
        }
    }
}
