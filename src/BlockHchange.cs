/*
 * Changes the height of a block of panels by spreading the height difference over its parts. Both
 * methods read the block from the shared MAIN.GOsellectedBlock and detach its parts to world
 * space. They save each part's position and renderer size into Panel, then run passes in a fixed
 * order: pick a reference part, flag the neighbours of fixed-height parts, resize and shift every
 * part in proportion, apply the flagged bottom and top stretches, then re-parent everything and
 * re-measure the block. ChangeBlockInsertH handles panels two Panel.GoParent levels down and
 * nested blocks, recursing into ChangeBlockH for the latter. ChangeBlockH handles every layer-9
 * panel at any depth; flags travel between passes in PanelTemp components.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// MonoBehaviour with no fields; each call adds fresh Block and ChangeModulH components to its own
/// GameObject to run their methods.
/// </summary>
public class BlockHchange : MonoBehaviour
{
	/// <summary>
	/// txt is the new block height as text, 1000 times the scale of Panel.panelH; for example "900"
	/// on a block with panelH 0.6 gives stretchH 0.3. MAIN.GOsellectedBlock must be set by the
	/// caller, and float.Parse throws on text that is not a number.
	/// </summary>
	public void ChangeBlockInsertH (string txt)
	{
		print ("txtH=" + txt);

		// Parts detached from the block in the first pass; every later pass walks this list, so
		// only these parts are resized, moved and re-parented.
		List<GameObject> goMove = new List<GameObject> ();

		// Kept so MAIN.GOsellectedBlock can be restored after each temporary swap to a nested
		// block for the recursive ChangeBlockH call.
		GameObject Osell = MAIN.GOsellectedBlock;

		// Runs before the block's Panel Y and panelH are read below, so those reads come after the
		// block is measured.
		gameObject.AddComponent<Block> ().FindBlockDimension (MAIN.GOsellectedBlock); 

		// World Y of the block top; a part whose top is within 0.002 of it counts as top-aligned.
		float moduleTopY = MAIN.GOsellectedBlock.GetComponent<Panel> ().Y + MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH / 2f;

		// Signed height change: positive grows, negative shrinks, and zero still runs every pass
		// with no size change.
		float stretchH = float.Parse (txt) / 1000f - MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH;	
		float moveY = 0f;
		// Running minimum height among parts resting on the block bottom; it starts at the full
		// block height so a part as tall as the block can still qualify.
		float module1stretchH = MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH;

		// Includes inactive objects and the block itself; every transform reached here must carry
		// a Panel, because the BlockRoot test below reads it unconditionally.
		Transform[] ts = MAIN.GOsellectedBlock.GetComponentsInChildren<Transform>(true);
		foreach (Transform child in ts)
		{

			// Selects panels whose Panel.GoParent's own Panel.GoParent is the block, skipping
			// Osnap-tagged objects.
			if (child.gameObject.layer == 9 && child.tag != "Osnap" && child.GetComponent<Panel> ().GoParent.GetComponent<Panel> ().GoParent == MAIN.GOsellectedBlock) {
				// Detaching puts the part in world space so later moves do not depend on its old
				// parent; the last pass restores the parent from Panel.GoParent.
				child.transform.parent = null;
				goMove.Add (child.gameObject);

				child.GetComponent<Panel> ().X = child.transform.position.x;
				child.GetComponent<Panel> ().Y = child.transform.position.y;
				child.GetComponent<Panel> ().Z = child.transform.position.z;
				child.GetComponent<Panel> ().panelW = child.GetComponent<Renderer> ().bounds.size.x;
				child.GetComponent<Panel> ().panelH = child.GetComponent<Renderer> ().bounds.size.y;
				child.GetComponent<Panel> ().panelD = child.GetComponent<Renderer> ().bounds.size.z;
				if (child.GetComponent<PanelTemp> () == null) {
					child.gameObject.AddComponent<PanelTemp> ();
				}
				// Y2old is the part's centre height above the block bottom before any change; for
				// example Y 1.3 in a block centred at 1.0 with panelH 0.6 gives 1.3 - 0.7 = 0.6.
				child.gameObject.GetComponent<PanelTemp> ().Y2old = child.GetComponent<Panel> ().Y - (MAIN.GOsellectedBlock.GetComponent<Panel> ().Y - MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH / 2f);

			}
			// Nested blocks directly under the block are moved and resized as a whole; their own
			// panels are handled by the recursive ChangeBlockH call later.
			if (child.GetComponent<Panel> ().BlockName == "BlockRoot" && child.GetComponent<Panel> ().GoParent == MAIN.GOsellectedBlock) {
				child.transform.parent = null;
				// Called on the nested block before its Panel values are read for Y2old.
				gameObject.AddComponent<Block> ().FindBlockDimension (child.gameObject); 
				goMove.Add (child.gameObject);
				if (child.GetComponent<PanelTemp> () == null) {
					child.gameObject.AddComponent<PanelTemp> ();
				}
				child.gameObject.GetComponent<PanelTemp> ().Y2old = child.GetComponent<Panel> ().Y - (MAIN.GOsellectedBlock.GetComponent<Panel> ().Y - MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH / 2f);
			}
		}

		// Second pass: chooses the reference part for vertical shifts and flags neighbours of
		// fixed-height parts; nothing is moved or resized here.
		foreach (GameObject child in goMove) {
			float moduleLeftX = child.GetComponent<Panel> ().X - child.GetComponent<Panel> ().panelW / 2f;
			float moduleRightX = child.GetComponent<Panel> ().X + child.GetComponent<Panel> ().panelW / 2f;
			float moduleTopY_ = child.GetComponent<Panel> ().Y + child.GetComponent<Panel> ().panelH / 2f;
			float moduleBottomY = child.GetComponent<Panel> ().Y - child.GetComponent<Panel> ().panelH / 2f;

			// Zero, or within 0.002, when this part's top lines up with the block top.
			float deltaTopY = moduleTopY - moduleTopY_;
			float module1bottomY = MAIN.GOsellectedBlock.GetComponent<Panel> ().Y - MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH / 2f;

			// A part resting on the block bottom becomes the reference if it is no taller than the
			// current minimum, so the shortest such part wins and ties go to the later one in
			// goMove.
			if (moduleBottomY <= module1bottomY + 0.002f && child.GetComponent<Panel> ().panelH <= module1stretchH) {
				// Share of the block height this part takes; half its share of stretchH becomes
				// moveY. Example: a 0.2 part of a 0.6 block with stretchH 0.3 gives k 1/3 and
				// moveY 0.05.
				float modul1stretchK = child.GetComponent<Panel> ().panelH / MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH;
				moveY = stretchH * modul1stretchK / 2f;
				module1stretchH = child.GetComponent<Panel> ().panelH;

				// BlockY1 keeps the reference part's centre height above the block bottom, 0.1 for
				// a 0.2 part sitting on the bottom; the third pass divides by it.
				MAIN.GOsellectedBlock.GetComponent<Panel>().BlockY1 = child.GetComponent<Panel> ().Y - module1bottomY;

			
			}

			// A fixed-height part passes its proportional stretch to every part standing directly
			// on its top, which is flagged to grow at the bottom by that amount.
			if (child.GetComponent<Panel> ().FixH) {
				float k = child.GetComponent<Panel> ().panelH / MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH;
				float stretchHk = stretchH * k;

				foreach (GameObject child2 in goMove) {
					float moduleLeftX2 = child2.GetComponent<Panel> ().X - child2.GetComponent<Panel> ().panelW / 2f;
					float moduleRightX2 = child2.GetComponent<Panel> ().X + child2.GetComponent<Panel> ().panelW / 2f;
					float moduleTopY2_ = child2.GetComponent<Panel> ().Y + child2.GetComponent<Panel> ().panelH / 2f;
					float moduleBottomY2 = child2.GetComponent<Panel> ().Y - child2.GetComponent<Panel> ().panelH / 2f;
					float delta = moduleTopY_ - moduleBottomY2;
					// The fixed part's top and the other part's bottom within 0.002 count as
					// touching.
					if (Mathf.Abs (delta) <= 0.002f) {
						child2.gameObject.GetComponent<PanelTemp> ().modulStretchBottom = true;
						child2.gameObject.GetComponent<PanelTemp> ().modulStretchBottomK = stretchHk;
					}
				}
			}

			// A fixed-height part touching the block top passes its stretch to parts whose top
			// meets its bottom, which are flagged to grow at the top.
			if (child.GetComponent<Panel> ().FixH && Mathf.Abs (deltaTopY) <= 0.002f) {
				float k = child.GetComponent<Panel> ().panelH / MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH;
				float stretchHk = stretchH * k;

				foreach (GameObject child2 in goMove) {
					float moduleLeftX2 = child2.GetComponent<Panel> ().X - child2.GetComponent<Panel> ().panelW / 2f;
					float moduleRightX2 = child2.GetComponent<Panel> ().X + child2.GetComponent<Panel> ().panelW / 2f;
					float moduleTopY2_ = child2.GetComponent<Panel> ().Y + child2.GetComponent<Panel> ().panelH / 2f;
					float moduleBottomY2 = child2.GetComponent<Panel> ().Y - child2.GetComponent<Panel> ().panelH / 2f;
					float delta = moduleBottomY - moduleTopY2_;
					if (Mathf.Abs (delta) <= 0.002f) {
						child2.gameObject.GetComponent<PanelTemp> ().modulStretchTop = true;
						child2.gameObject.GetComponent<PanelTemp> ().modulStretchTopK = stretchHk;
					}
				}
			}

		}


		// Third pass: resizes each non-fixed part in proportion and shifts parts above the
		// reference level; it needs BlockY1 from the second pass.
		foreach (GameObject child in goMove) {

			float moduleLeftX = child.GetComponent<Panel> ().X - child.GetComponent<Panel> ().panelW / 2f;
			float moduleRightX = child.GetComponent<Panel> ().X + child.GetComponent<Panel> ().panelW / 2f;
			float moduleTopY_ = child.GetComponent<Panel> ().Y + child.GetComponent<Panel> ().panelH / 2f;
			float moduleBottomY = child.GetComponent<Panel> ().Y - child.GetComponent<Panel> ().panelH / 2f;

			float deltaTopY = moduleTopY - moduleTopY_;

			// Despite the name this is BlockY1, a height above the block bottom rather than a
			// world coordinate, matching Y2old and childBottomPosition.
			float module1bottomY = MAIN.GOsellectedBlock.GetComponent<Panel> ().BlockY1;

			// Read from the Panel snapshot, so it uses positions from before any part was resized
			// in this pass.
			float childBottomPosition = (child.GetComponent<Panel> ().Y) - (MAIN.GOsellectedBlock.GetComponent<Panel> ().Y - MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH / 2f);
			float modul1stretchK = child.GetComponent<Panel> ().panelH / MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH;
			// New height as text in the same scale as txt: part height plus its share of stretchH.
			// Example: a 0.3 part of a 0.6 block with stretchH 0.3 gives (0.3 + 0.15) * 1000 =
			// 450.
			string txt1 = ((child.GetComponent<Panel> ().panelH + stretchH*modul1stretchK) * 1000f).ToString ();




			// Fixed-height parts are not resized here; they only move, and their neighbours take
			// up the stretch in the later passes.
			if (child.GetComponent<Panel> ().FixH == false) {

				if (child.gameObject.layer == 9 && child.tag != "Osnap" && child.GetComponent<Panel> ().GoParent.GetComponent<Panel> ().GoParent == MAIN.GOsellectedBlock) {

					MAIN._issellected = true;
					MAIN.GOsellected = child.gameObject;
					// MAIN._issellected and MAIN.GOsellected are set to this part before the call,
					// which receives only the height text.
					gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txt1);

				}

				if (child.GetComponent<Panel> ().BlockName == "BlockRoot" && child.GetComponent<Panel> ().GoParent == MAIN.GOsellectedBlock) {
					// ChangeBlockH works on MAIN.GOsellectedBlock, so the nested block is swapped
					// in for the call and Osell restored right after; without the restore the
					// remaining checks would compare against the nested block.
					MAIN.GOsellectedBlock = child.gameObject;
					ChangeBlockH (txt1);
					MAIN.GOsellectedBlock = Osell;

				}
			}




			// Change in this part's height; fixed-height parts and nested blocks are shifted by
			// half of it.
			float stretchH2 = stretchH * modul1stretchK;



			// Scales the reference shift by height above the bottom. Example: moveY 0.05 and
			// BlockY1 0.1 give a part centred 0.4 above the bottom a moveY2 of 0.2.
			float moveY2 = childBottomPosition * moveY / module1bottomY;

			// Only parts whose original centre sits more than 0.005 above the reference level
			// move; the reference part and anything lower keep their place.
			if (child.GetComponent<PanelTemp> ().Y2old > module1bottomY + 0.005f) {
				// Upright rotations of 0 and ±180; parts at angles outside this set and the
				// quarter-turn set below are not moved.
				if (child.GetComponent<Panel> ().modulRotateAngle == 0 || child.GetComponent<Panel> ().modulRotateAngle == 180 || child.GetComponent<Panel> ().modulRotateAngle == -180) {
					if (child.GetComponent<Panel> ().FixH && Mathf.Abs (deltaTopY) <= 0.002f) {
						// A fixed part at the top gets half its share added to moveY2; a fixed
						// part elsewhere gets it subtracted in the next test.
						child.transform.position = new Vector3 (child.transform.position.x, child.GetComponent<Panel> ().Y + moveY2 + stretchH2 / 2f, child.GetComponent<Panel> ().Z);

					}
					if (child.GetComponent<Panel> ().FixH && Mathf.Abs (deltaTopY) > 0.002f) {
						child.transform.position = new Vector3 (child.transform.position.x, child.GetComponent<Panel> ().Y + moveY2 - stretchH2 / 2f, child.GetComponent<Panel> ().Z);
					}

					if (child.GetComponent<Panel> ().FixH == false) {
						if (child.gameObject.layer == 9 && child.tag != "Osnap" && child.GetComponent<Panel> ().GoParent.GetComponent<Panel> ().GoParent == MAIN.GOsellectedBlock) {
							print ("moveY2=" + moveY2);
							// Positions are set from the Panel.Y snapshot, so shifts in this loop
							// do not build on each other.
							child.transform.position = new Vector3 (child.transform.position.x, child.GetComponent<Panel> ().Y + moveY2, child.transform.position.z);
						}
						if (child.GetComponent<Panel> ().BlockName == "BlockRoot" && child.GetComponent<Panel> ().GoParent == MAIN.GOsellectedBlock) {
							// Nested blocks are lowered by half their stretch on top of moveY2.
							child.transform.position = new Vector3 (child.transform.position.x, child.GetComponent<Panel> ().Y + moveY2 - stretchH2 / 2f, child.transform.position.z);
						}


					}






				}
				// Quarter-turned parts move whether or not FixH is set; only top alignment decides
				// the sign of the half-share term.
				if (child.GetComponent<Panel> ().modulRotateAngle == 90f || child.GetComponent<Panel> ().modulRotateAngle == -270f || child.GetComponent<Panel> ().modulRotateAngle == -90f || child.GetComponent<Panel> ().modulRotateAngle == 270) {
					if (Mathf.Abs (deltaTopY) <= 0.002f) {
						child.transform.position = new Vector3 (child.transform.position.x, child.GetComponent<Panel> ().Y + moveY2 + stretchH2 / 2f, child.transform.position.z);
					} else {
						child.transform.position = new Vector3 (child.transform.position.x, child.GetComponent<Panel> ().Y + moveY2 - stretchH2 / 2f, child.transform.position.z);
					}
				}
			}
		}



		// Fourth pass: applies bottom stretches flagged in the second pass, after the third pass
		// has already resized and shifted every part.
		foreach (GameObject child in goMove) {
			if (child.GetComponent<PanelTemp> () == null) {
				child.gameObject.AddComponent<PanelTemp> ();
			}
			if (child.GetComponent<PanelTemp> ().modulStretchBottom == true) {
				float moduleLeftX = child.GetComponent<Panel> ().X - child.GetComponent<Panel> ().panelW / 2f;
				float moduleRightX = child.GetComponent<Panel> ().X + child.GetComponent<Panel> ().panelW / 2f;
				float moduleTopY_ = child.GetComponent<Panel> ().Y + child.GetComponent<Panel> ().panelH / 2f;
				float moduleBottomY = child.GetComponent<Panel> ().Y - child.GetComponent<Panel> ().panelH / 2f;
				float moduleStretchH = child.GetComponent<PanelTemp> ().modulStretchBottomK;
				// Height plus the flagged amount, as text; for example 0.3 with a flag amount of
				// 0.05 gives 350.
				string txt1 = ((child.GetComponent<Panel> ().panelH + moduleStretchH) * 1000f).ToString ();
				if (child.gameObject.layer == 9 && child.tag != "Osnap" && child.GetComponent<Panel> ().GoParent.GetComponent<Panel> ().GoParent == MAIN.GOsellectedBlock) {
					MAIN._issellected = true;
					MAIN.GOsellected = child.gameObject;

					gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txt1);
					print ("stretHBottom 1");
					// After the resize the part is lowered by the same amount it was asked to
					// grow.
					child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y - moduleStretchH, child.transform.position.z);

				}

				if (child.GetComponent<Panel> ().BlockName == "BlockRoot" && child.GetComponent<Panel> ().GoParent == MAIN.GOsellectedBlock) {
					MAIN.GOsellectedBlock = child.gameObject;
					ChangeBlockH (txt1);
					MAIN.GOsellectedBlock = Osell;
					child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y - moduleStretchH, child.transform.position.z);

				}

				// Flags are reset so a later call does not apply this stretch again; the PanelTemp
				// itself stays on the object.
				child.GetComponent<PanelTemp> ().modulStretchBottom = false;
				child.GetComponent<PanelTemp> ().modulStretchBottomK = 0f;

			}



		}


		// Fifth pass: applies top stretches by resizing only, without moving the part.
		foreach (GameObject child in goMove) {
			if (child.GetComponent<PanelTemp> () == null) {
				child.gameObject.AddComponent<PanelTemp> ();
			}
			if (child.GetComponent<PanelTemp> ().modulStretchTop == true) {
				float moduleLeftX = child.GetComponent<Panel> ().X - child.GetComponent<Panel> ().panelW / 2f;
				float moduleRightX = child.GetComponent<Panel> ().X + child.GetComponent<Panel> ().panelW / 2f;
				float moduleTopY_ = child.GetComponent<Panel> ().Y + child.GetComponent<Panel> ().panelH / 2f;
				float moduleBottomY = child.GetComponent<Panel> ().Y - child.GetComponent<Panel> ().panelH / 2f;

				float moduleStretchH = child.GetComponent<PanelTemp> ().modulStretchTopK;
				string txt1 = ((child.GetComponent<Panel> ().panelH + moduleStretchH) * 1000f).ToString ();

				if (child.gameObject.layer == 9 && child.tag != "Osnap" && child.GetComponent<Panel> ().GoParent.GetComponent<Panel> ().GoParent == MAIN.GOsellectedBlock) {
					MAIN._issellected = true;
					MAIN.GOsellected = child.gameObject;
					gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txt1);

				}

				if (child.GetComponent<Panel> ().BlockName == "BlockRoot" && child.GetComponent<Panel> ().GoParent == MAIN.GOsellectedBlock) {
					MAIN.GOsellectedBlock = child.gameObject;
					ChangeBlockH (txt1);
					MAIN.GOsellectedBlock = Osell;

				}
				// Reset like the bottom flags in the previous pass.
				child.GetComponent<PanelTemp> ().modulStretchTop = false;
				child.GetComponent<PanelTemp> ().modulStretchTopK = 0f;

			}



		}


		// Puts each part back under its Panel.GoParent; for panels that is the intermediate
		// parent, not the block.
		foreach (GameObject child in goMove) {
			child.transform.parent = child.GetComponent<Panel> ().GoParent.transform;
		}

		// Re-measures the block last, once every part is back in place and MAIN.GOsellectedBlock
		// is Osell again.
		gameObject.AddComponent<Block> ().FindBlockDimension (MAIN.GOsellectedBlock); 
	}

	/// <summary>
	/// Applies the same height change to MAIN.GOsellectedBlock, covering every layer-9, non-Osnap
	/// panel at any depth below it, with no special case for nested blocks. ChangeBlockInsertH
	/// calls it after swapping a nested block into MAIN.GOsellectedBlock.
	/// </summary>
	public void ChangeBlockH (string txt)
	{
		print ("ChangeBlockH");
		gameObject.AddComponent<Block> ().FindBlockDimension (MAIN.GOsellectedBlock); 

		float moduleTopY = MAIN.GOsellectedBlock.GetComponent<Panel> ().Y + MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH / 2f;

		float stretchH = float.Parse (txt) / 1000f - MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH;	
		float moveY = 0f;
		float module1stretchH = MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH;

		// The later passes walk this array instead of a detached list, filtering by layer and tag
		// each time.
		Transform[] ts = MAIN.GOsellectedBlock.GetComponentsInChildren<Transform>(true);
		foreach (Transform child in ts)
		{

			// In this method Panel is read only for layer-9, non-Osnap transforms, so other
			// transforms need no Panel.
			if (child.gameObject.layer == 9 && child.tag != "Osnap") {
				child.transform.parent = null;

				child.GetComponent<Panel> ().X = child.transform.position.x;
				child.GetComponent<Panel> ().Y = child.transform.position.y;
				child.GetComponent<Panel> ().Z = child.transform.position.z;
				child.GetComponent<Panel> ().panelW = child.GetComponent<Renderer> ().bounds.size.x;
				child.GetComponent<Panel> ().panelH = child.GetComponent<Renderer> ().bounds.size.y;
				child.GetComponent<Panel> ().panelD = child.GetComponent<Renderer> ().bounds.size.z;
				if (child.GetComponent<PanelTemp> () == null) {
					child.gameObject.AddComponent<PanelTemp> ();
				}
				// Centre height above the block bottom before any change, compared with BlockY1 in
				// the third pass.
				child.gameObject.GetComponent<PanelTemp> ().Y2old = child.GetComponent<Panel> ().Y - (MAIN.GOsellectedBlock.GetComponent<Panel> ().Y - MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH / 2f);
				print ("Y2=" + child.gameObject.GetComponent<PanelTemp> ().Y2old);
			}


			// Same filter as above, so the same panels; the edges here come straight from the
			// transform and renderer.
			if (child.gameObject.layer == 9 && child.tag != "Osnap") {
				child.transform.parent = null;
				float moduleLeftX = child.transform.position.x - child.GetComponent<Renderer> ().bounds.size.x / 2f;
				float moduleRightX = child.transform.position.x + child.GetComponent<Renderer> ().bounds.size.x / 2f;
				float moduleTopY_ = child.transform.position.y + child.GetComponent<Renderer> ().bounds.size.y / 2f;
				float moduleBottomY = child.transform.position.y - child.GetComponent<Renderer> ().bounds.size.y / 2f;




				float deltaTopY = moduleTopY - moduleTopY_;
				float module1bottomY = MAIN.GOsellectedBlock.GetComponent<Panel> ().Y - MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH / 2f;

				// Reference choice as in ChangeBlockInsertH: the shortest panel resting on the
				// bottom, later ones winning ties, sets moveY and BlockY1.
				if (moduleBottomY <= module1bottomY + 0.002f) {
					if (child.GetComponent<Renderer> ().bounds.size.y <= module1stretchH) {
						float modul1stretchK = child.GetComponent<Panel> ().panelH / MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH;
						moveY = stretchH * modul1stretchK / 2f;
						module1stretchH = child.GetComponent<Renderer> ().bounds.size.y;
						MAIN.GOsellectedBlock.GetComponent<Panel> ().BlockY1 = child.GetComponent<Panel> ().Y - module1bottomY;
					}
				}

				// Flags panels standing on a fixed-height panel's top, scanning every transform in
				// the block.
				if (child.GetComponent<Panel> ().FixH) {
					float modul1stretchK = child.GetComponent<Renderer> ().bounds.size.y / MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH;
					float stretchHk = stretchH * modul1stretchK;

					foreach (Transform child2 in ts) {
						if (child2.gameObject.layer == 9 && child2.tag != "Osnap") {
							float moduleLeftX2 = child2.transform.position.x - child2.GetComponent<Renderer> ().bounds.size.x / 2f;
							float moduleRightX2 = child2.transform.position.x + child2.GetComponent<Renderer> ().bounds.size.x / 2f;
							float moduleTopY2_ = child2.transform.position.y + child2.GetComponent<Renderer> ().bounds.size.y / 2f;
							float moduleBottomY2 = child2.transform.position.y - child2.GetComponent<Renderer> ().bounds.size.y / 2f;
							float delta = moduleTopY_ - moduleBottomY2;
							if (Mathf.Abs (delta) <= 0.002f) {
								child2.gameObject.AddComponent<PanelTemp> ();
								child2.gameObject.GetComponent<PanelTemp> ().modulStretchBottom = true;
								child2.gameObject.GetComponent<PanelTemp> ().modulStretchBottomK = stretchHk;
							}
						}
					}
				}

				// A fixed panel touching the block top flags panels whose top meets its bottom for
				// a top stretch.
				if (child.GetComponent<Panel> ().FixH && Mathf.Abs (deltaTopY) <= 0.002f) {
					float modul1stretchK = child.GetComponent<Renderer> ().bounds.size.y / MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH;
					float stretchHk = stretchH * modul1stretchK;

					foreach (Transform child2 in ts) {
						if (child2.gameObject.layer == 9 && child2.tag != "Osnap") {
							float moduleLeftX2 = child2.transform.position.x - child2.GetComponent<Renderer> ().bounds.size.x / 2f;
							float moduleRightX2 = child2.transform.position.x + child2.GetComponent<Renderer> ().bounds.size.x / 2f;
							float moduleTopY2_ = child2.transform.position.y + child2.GetComponent<Renderer> ().bounds.size.y / 2f;
							float moduleBottomY2 = child2.transform.position.y - child2.GetComponent<Renderer> ().bounds.size.y / 2f;
							float delta = moduleBottomY - moduleTopY2_;
							if (Mathf.Abs (delta) <= 0.002f) {
								child2.gameObject.AddComponent<PanelTemp> ();
								child2.gameObject.GetComponent<PanelTemp> ().modulStretchTop = true;
								child2.gameObject.GetComponent<PanelTemp> ().modulStretchTopK = stretchHk;
							}
						}
					}
				}

			}


		}




		// Third pass: resizes and shifts every panel, reading positions from the live transform
		// since each panel is detached.
		foreach (Transform child in ts)
		{

			if (child.gameObject.layer == 9 && child.tag != "Osnap") {

				float moduleLeftX = child.transform.position.x - child.GetComponent<Renderer> ().bounds.size.x / 2f;
				float moduleRightX = child.transform.position.x + child.GetComponent<Renderer> ().bounds.size.x / 2f;
				float moduleTopY_ = child.transform.position.y + child.GetComponent<Renderer> ().bounds.size.y / 2f;
				float moduleBottomY = child.transform.position.y - child.GetComponent<Renderer> ().bounds.size.y / 2f;

				float deltaTopY = moduleTopY - moduleTopY_;

				// Height above the block bottom set by the reference panel in the first pass.
				float module1bottomY = MAIN.GOsellectedBlock.GetComponent<Panel> ().BlockY1;

				// Taken from the live transform position rather than the Panel snapshot used in
				// ChangeBlockInsertH.
				float childBottomPosition = (child.transform.position.y) - (MAIN.GOsellectedBlock.GetComponent<Panel> ().Y - MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH / 2f);
				float modul1stretchK = child.GetComponent<Renderer> ().bounds.size.y / MAIN.GOsellectedBlock.GetComponent<Panel> ().panelH;
				string txt1 = ((child.GetComponent<Renderer> ().bounds.size.y + stretchH*modul1stretchK) * 1000f).ToString ();

				MAIN._issellected = true;
				MAIN.GOsellected = child.gameObject;
				// Upright panels are resized only when FixH is false; quarter-turned panels below
				// are resized regardless.
				if (child.GetComponent<Panel> ().modulRotateAngle == 0 || child.GetComponent<Panel> ().modulRotateAngle == 180 || child.GetComponent<Panel> ().modulRotateAngle == -180) {
					if (MAIN.GOsellected.GetComponent<Panel> ().FixH == false) {
						gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txt1);
					}
				}

				if (child.GetComponent<Panel> ().modulRotateAngle == 90f || child.GetComponent<Panel> ().modulRotateAngle == -270f || child.GetComponent<Panel> ().modulRotateAngle == -90f || child.GetComponent<Panel> ().modulRotateAngle == 270) {
					gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txt1);

				}


				float stretchH2 = stretchH * modul1stretchK;



				// Same scaling as in ChangeBlockInsertH: moveY times the panel's height above the
				// bottom, divided by BlockY1.
				float moveY2 = childBottomPosition * moveY / module1bottomY;
				print ("Y1=" + module1bottomY);
				print ("Y2old=" + child.GetComponent<PanelTemp> ().Y2old);
				// Panels at or below the reference level plus 0.005 keep their place.
				if (child.GetComponent<PanelTemp> ().Y2old > module1bottomY + 0.005f) {
					if (child.GetComponent<Panel> ().modulRotateAngle == 0 || child.GetComponent<Panel> ().modulRotateAngle == 180 || child.GetComponent<Panel> ().modulRotateAngle == -180) {
						if (child.GetComponent<Panel> ().FixH && Mathf.Abs (deltaTopY) <= 0.002f) {
							child.transform.position = new Vector3 (child.transform.position.x, child.GetComponent<Panel> ().Y + moveY2 + stretchH2 / 2f, child.transform.position.z);
						} else {
							print ("elseName=" + child.name);
							print ("child.GetComponent<Panel> ().Y=" + child.GetComponent<Panel> ().Y);
							print ("moveY2=" + moveY2);
							// Covers non-fixed panels and fixed panels not at the top; X is also
							// reset from the Panel snapshot.
							child.transform.position = new Vector3 (child.GetComponent<Panel> ().X, child.GetComponent<Panel> ().Y + moveY2, child.transform.position.z);
						}

					}
					if (child.GetComponent<Panel> ().modulRotateAngle == 90f || child.GetComponent<Panel> ().modulRotateAngle == -270f || child.GetComponent<Panel> ().modulRotateAngle == -90f || child.GetComponent<Panel> ().modulRotateAngle == 270) {
						if (Mathf.Abs (deltaTopY) <= 0.002f) {
							child.transform.position = new Vector3 (child.transform.position.x, child.GetComponent<Panel> ().Y + moveY2 + stretchH2 / 2f, child.transform.position.z);
						} else {
							child.transform.position = new Vector3 (child.transform.position.x, child.GetComponent<Panel> ().Y + moveY2 - stretchH2 / 2f, child.transform.position.z);
						}
					}
				}




			}



		}


		// Fourth pass: a panel flagged for bottom stretch grows by its flag amount and is lowered
		// by it, and one panel just below that touches and overlaps it sideways shrinks by the
		// same amount.
		foreach (Transform child in ts)
		{
			// Any transform without a PanelTemp, the block itself included, gets one so the flag
			// test can read it.
			if (child.GetComponent<PanelTemp> () == null) {
				child.gameObject.AddComponent<PanelTemp> ();
			}
			if (child.GetComponent<PanelTemp> ().modulStretchBottom == true && child.gameObject.layer == 9 && child.tag != "Osnap") {


				float moduleLeftX = child.transform.position.x - child.GetComponent<Renderer> ().bounds.size.x / 2f;
				float moduleRightX = child.transform.position.x + child.GetComponent<Renderer> ().bounds.size.x / 2f;
				float moduleTopY_ = child.transform.position.y + child.GetComponent<Renderer> ().bounds.size.y / 2f;
				float moduleBottomY = child.transform.position.y - child.GetComponent<Renderer> ().bounds.size.y / 2f;
				float moduleStretchH = child.GetComponent<PanelTemp> ().modulStretchBottomK;
				string txt1 = ((child.GetComponent<Renderer> ().bounds.size.y + moduleStretchH) * 1000f).ToString ();

				MAIN._issellected = true;
				MAIN.GOsellected = child.gameObject;
				gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txt1);


				// moduleBottomY was taken before this move, so the neighbour search below uses the
				// panel's old bottom edge.
				child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y - moduleStretchH, child.transform.position.z);

				foreach (Transform child2 in ts) {
					if (child2.gameObject.layer == 9 && child2.tag != "Osnap") {
						float moduleLeftX2 = child2.transform.position.x - child2.GetComponent<Renderer> ().bounds.size.x / 2f;
						float moduleRightX2 = child2.transform.position.x + child2.GetComponent<Renderer> ().bounds.size.x / 2f;
						float moduleTopY2_ = child2.transform.position.y + child2.GetComponent<Renderer> ().bounds.size.y / 2f;
						float moduleBottomY2 = child2.transform.position.y - child2.GetComponent<Renderer> ().bounds.size.y / 2f;

						float delta = moduleBottomY - moduleTopY2_;
						if (Mathf.Abs (delta) <= 0.002f) {
							// Neighbour's new height is its height minus what the panel above
							// grew; for example 0.3 less 0.05 gives 250.
							string txt3 = ((child2.GetComponent<Renderer> ().bounds.size.y - moduleStretchH) * 1000f).ToString ();
							// The four tests accept the neighbour's left edge, the neighbour's
							// right edge, this panel's right edge or this panel's left edge lying
							// within the other's span; any one counts as overlap.
							if (moduleLeftX2 < moduleRightX && moduleLeftX2 >= moduleLeftX) {
								MAIN.GOsellected = child2.gameObject;
								gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txt3);
								// break leaves the search at the first match. The later passes,
								// the re-parenting and the final dimension update still run.
								break;
							}
							if (moduleRightX2 <= moduleRightX && moduleRightX2 > moduleLeftX) {
								MAIN.GOsellected = child2.gameObject;
								gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txt3);
								break;
							}
							if (moduleRightX <= moduleRightX2 && moduleRightX > moduleLeftX2) {
								MAIN.GOsellected = child2.gameObject;
								gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txt3);
								break;
							}
							if (moduleLeftX < moduleRightX2 && moduleLeftX >= moduleLeftX2) {
								MAIN.GOsellected = child2.gameObject;
								gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txt3);
								break;
							}

						}
					}
				}

				// Reset so the flag does not carry into the next call.
				child.GetComponent<PanelTemp> ().modulStretchBottom = false;
				child.GetComponent<PanelTemp> ().modulStretchBottomK = 0f;


			}



		}


		// Fifth pass: panels flagged for top stretch grow by their flag amount without moving and
		// without shrinking a neighbour.
		foreach (Transform child in ts)
		{
			if (child.GetComponent<PanelTemp> () == null) {
				child.gameObject.AddComponent<PanelTemp> ();
			}
			if (child.GetComponent<PanelTemp> ().modulStretchTop == true && child.gameObject.layer == 9 && child.tag != "Osnap") {
				
				float moduleLeftX = child.transform.position.x - child.GetComponent<Renderer> ().bounds.size.x / 2f;
				float moduleRightX = child.transform.position.x + child.GetComponent<Renderer> ().bounds.size.x / 2f;
				float moduleTopY_ = child.transform.position.y + child.GetComponent<Renderer> ().bounds.size.y / 2f;
				float moduleBottomY = child.transform.position.y - child.GetComponent<Renderer> ().bounds.size.y / 2f;

				float moduleStretchH = child.GetComponent<PanelTemp> ().modulStretchTopK;
				string txt1 = ((child.GetComponent<Renderer> ().bounds.size.y + moduleStretchH) * 1000f).ToString ();

				MAIN._issellected = true;
				MAIN.GOsellected = child.gameObject;
				gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txt1);


				child.GetComponent<PanelTemp> ().modulStretchTop = false;
				child.GetComponent<PanelTemp> ().modulStretchTopK = 0f;


			}



		}


		// Re-parents only the layer-9 panels, the same set detached in the first pass.
		foreach (Transform child in ts)
		{

			if (child.gameObject.layer == 9 && child.tag != "Osnap") {
				child.transform.parent = child.GetComponent<Panel> ().GoParent.transform;
			}
		}

		// Re-measures the block after all panels are back under their parents.
		gameObject.AddComponent<Block> ().FindBlockDimension (MAIN.GOsellectedBlock); 
		return;
	}



}
