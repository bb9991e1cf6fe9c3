/*
 * Draws level-select and season-select state from PlayerPrefs. This covers the per-level pin
 * sprites picked from the stored jumlahAyam count of 0 to 3, the per-season totals, the locked or
 * unlocked season thumbnails, and the background for the active menu screen. Awake seeds missing
 * level-0 keys, sums the counts into totalAyamForSeason, writes the totals into name-sorted text
 * objects, then calls changeSpritesAyam and sets the thumbnails. setSprite reads
 * LevelSelector.season to line up the season objects, pick the title and mark levels with no
 * unlock key as locked. Update swaps the background according to which uiCamMover screen flag is
 * set.
 */
using System;
using System.Linq;
using UnityEngine;
#pragma warning disable 0168

// Mengatur Sprites Ayam di Seleksi Level dengan menangkap dari PlayerPrefs
public class SpritesManager: MonoBehaviour {

    public static SpritesManager _SM;

    /// <summary>
    /// While this is ticked, Update deletes every PlayerPrefs key on each frame, including the keys
    /// Awake just seeded.
    /// </summary>
    public bool clearPrefs;

	public GameObject[] sprites;
	public GameObject[] SeasonJumlahAyamText;
	public GameObject[] seasonsThumbnails;

	/// <summary>
	/// Awake loops over seasons 1 to this value, so totalAyamForSeason needs at least this many
	/// slots.
	/// </summary>
	private int totalSeasons = 6;
	/// <summary>
	/// Level indexes run from 0 to totalLevels - 1 and are used directly as indexes into each
	/// season's sorted sprite array.
	/// </summary>
	private int totalLevels = 10; //Akan rusak kalau sprite seasons berjumlah < totalLevels

	public GameObject background;

	private GameObject[] referencedArr;
	private string startingLetter;

	public GameObject[] seasons;
	public GameObject basePosition;

	public GameObject chooseALevelTitle;

	/// <summary>
	/// Its size comes from the inspector. Awake adds to the existing values with +=, so any values
	/// already set there end up in the totals.
	/// </summary>
	public int[] totalAyamForSeason;

    private void Awake()
    {
        if (_SM == null)
        {
            _SM = this;
        }
        // This runs on every instance, even one that is not stored in _SM.
        awakeSetup();
    }

    // Update is called once per frame
    void Update ()
    {
        //Clear Prefs
        if (clearPrefs)
        {
            PlayerPrefs.DeleteAll();
        }


        // If none of these flags is set, the background keeps the sprite it last had.
        if (uiCamMover.MainIsActive || uiCamMover.OptionsIsActive || uiCamMover.CreditsIsActive)
        {
			background.GetComponent<tk2dSprite>().SetSprite("BG_TITLE");
		} else if (uiCamMover.SeasonSelectIsActive || uiCamMover.LevelSelectIsActive) {
			background.GetComponent<tk2dSprite>().SetSprite("BG_LEVEL");
		}

	}

	private void awakeSetup()
	{
        //jumlahAyamS1L0... Kalau Belum ada di set nilai 0
        for (int s = 1; s <= totalSeasons; s++)
        {
            // The check is on the count key, but both keys are written. On a fresh install, for
            // example, seasons 1 to 6 each get unlockedLevelS{s}L0 and jumlahAyamS{s}L0 = 0.
            if (!PlayerPrefs.HasKey("jumlahAyamS" + s + "L0"))
            {
                PlayerPrefs.SetString("unlockedLevelS" + s + "L0", "unlockedLevelS" + s + "L0");
                PlayerPrefs.SetInt("jumlahAyamS" + s + "L0", 0);
            }
        }
		// Bikin ginian cuma tag tersebut aja
		SeasonJumlahAyamText = GameObject.FindGameObjectsWithTag("JumlahAyamText").OrderBy(x => x.name).ToArray();

		for (int season = 1; season <= totalSeasons; season++) {
			for (int i = 0; i < totalLevels; i++)
			{
				// GetInt returns 0 for a missing key, so unplayed levels add nothing. For example,
				// season 1 counts of 3 and 2 with no other keys give a total of 5.
				totalAyamForSeason[season - 1] += PlayerPrefs.GetInt ("jumlahAyamS" + season + "L" + i);
			}
		}

		// Text objects are matched to totals by name order, so the first-sorted text shows season
		// 1. There must be no more text objects than totalAyamForSeason has slots.
		for (int i = 0; i < SeasonJumlahAyamText.Length; i++) {
			SeasonJumlahAyamText[i].GetComponent<tk2dTextMesh> ().text = totalAyamForSeason[i] + " / 30";
		}

        changeSpritesAyam(totalSeasons, totalLevels); //Mengambil spritesnya

		//Melakukan pengecekan unlock status season
		for (int i = 1; i <= seasonsThumbnails.Length; i++) {
            // Thumbnail i - 1 and text i - 1 both stand for season i, so both arrays must be in
            // season order; a locked season hides its total.
            if (PlayerPrefs.HasKey("unlockedSeason" + i))
            {
                seasonsThumbnails[i - 1].GetComponent<tk2dSprite>().SetSprite("SEASON " + i);
                SeasonJumlahAyamText[i - 1].SetActive(true);
            }
            else
            {
				seasonsThumbnails[i - 1].GetComponent<tk2dSprite>().SetSprite("SEASON " + i + " LOCKED");
				SeasonJumlahAyamText[i - 1].SetActive(false);
            }
        }

    }

	// Activated in Sprites Manager Script
    public void changeSpritesAyam(int _totalSeasons, int totalLevelsEachSeason)
    {

        // Each season's tagged objects are sorted by name so that sprites[i] is level i. A season
        // with fewer than totalLevelsEachSeason objects fails on the index.
        for (int s = 1; s <= _totalSeasons; s++)
        {
            for (int i = 0; i < totalLevelsEachSeason; i++)
            {
				// Bikin ginian udah jamin urutan array-nya
				sprites = GameObject.FindGameObjectsWithTag("season"+s).OrderBy(x => x.name).ToArray();
				// Levels without an unlock key are skipped and keep their current sprite;
				// setSprite gives them the locked sprite.
				if (PlayerPrefs.HasKey("unlockedLevelS" + s + "L" + i))
                {	// If Player Have Unlocked the level
                    //Jika masuk ke if ini artinya level sudah unlock
                    //Cek Ayam yang di dapat di stage itu berapa

					if (i % 2 == 0)	{ 
						// Even and odd levels use differently prefixed sprites. For example, a
						// count of 2 gives "UPIN-2" on level 4 and "IPIN-2" on level 5.
						startingLetter = "U"; //case 0, 2, 4, 6, 8
					}	else { 
						startingLetter = "I"; //case 1, 3, 5, 7, 9
					}

                    if (PlayerPrefs.HasKey("jumlahAyamS" + s + "L" + i))
                    {
                        switch (PlayerPrefs.GetInt("jumlahAyamS" + s + "L" + i))
                        {
                            // Counts outside 0 to 3 match no case and leave the sprite unchanged.
                            // The case 0 name has a space before the digit, while the other cases
                            // use a hyphen.
                            case 0:
                                sprites[i].GetComponent<tk2dSprite>().SetSprite(startingLetter + "PIN 0");
								break;

                            case 1:
                                sprites[i].GetComponent<tk2dSprite>().SetSprite(startingLetter + "PIN-1");
                                break;

                            case 2:
                                sprites[i].GetComponent<tk2dSprite>().SetSprite(startingLetter + "PIN-2");
                                break;

                            case 3:
                                sprites[i].GetComponent<tk2dSprite>().SetSprite(startingLetter + "PIN-3");
                                break;
                        }
                    }
                }
            }
            // This clears only the array's references; the next season's lookup replaces the array
            // anyway.
            System.Array.Clear(sprites, 0, sprites.Length);
        }
    }

	public void setSprite() {

		// Only seasons 1 to 6 have a case, so any other value changes nothing.
		switch (LevelSelector.season) {
		case 1:
			referencedArr = GameObject.FindGameObjectsWithTag("season1").OrderBy(x => x.name).ToArray();

			// The current season's object takes basePosition and the other five go to fixed spots.
			// Every case moves all six, so seasons needs at least six entries.
			seasons [0].transform.position = basePosition.transform.position;

			seasons [1].transform.position = new Vector3 (40.74386f, -7.733121f, -9.870996f);
			seasons [2].transform.position = new Vector3 (54.04735f, -7.733121f, -9.870996f);
			seasons [3].transform.position = new Vector3 (70.7f, -7.733121f, -9.870996f);
			seasons [4].transform.position = new Vector3 (85.6f, -7.733121f, -9.870996f);
			seasons [5].transform.position = new Vector3 (100.4f, -7.733121f, -9.870996f);

			chooseALevelTitle.GetComponent<tk2dSprite>().SetSprite("LEVEL title_1");

			for (int i = 0; i < referencedArr.Length; i++) {
				// 0 = U, 1 = I, 2 = U, etc...
				if (i % 2 == 0) {
					startingLetter = "U";
				} else {
					startingLetter = "I";
				}

				// Only levels with a missing key are touched, so unlocked levels keep the pin
				// chosen by changeSpritesAyam. The key uses the same name-sorted index as
				// changeSpritesAyam.
				if (!PlayerPrefs.HasKey("unlockedLevelS" + LevelSelector.season + "L" + i)) {
					referencedArr [i].GetComponent<tk2dSprite> ().SetSprite (startingLetter + "PIN Locked");
				}
			}

			break;

		case 2:
			referencedArr = GameObject.FindGameObjectsWithTag("season2").OrderBy(x => x.name).ToArray();

			// Same steps as case 1, with the second season object at basePosition and the second
			// title.
			seasons [1].transform.position = basePosition.transform.position;

			seasons [0].transform.position = new Vector3 (27.72704f, -7.733121f, -9.870996f);
			seasons [2].transform.position = new Vector3 (54.04735f, -7.733121f, -9.870996f);
			seasons [3].transform.position = new Vector3 (70.7f, -7.733121f, -9.870996f);
			seasons [4].transform.position = new Vector3 (85.6f, -7.733121f, -9.870996f);
			seasons [5].transform.position = new Vector3 (100.4f, -7.733121f, -9.870996f);

			chooseALevelTitle.GetComponent<tk2dSprite>().SetSprite("LEVEL title_2");

			for (int i = 0; i < referencedArr.Length; i++) {
				// 0 = U, 1 = I, 2 = U, etc...
				if (i % 2 == 0) {
					startingLetter = "U";
				} else {
					startingLetter = "I";
				}

				if (!PlayerPrefs.HasKey("unlockedLevelS" + LevelSelector.season + "L" + i)) {
					referencedArr [i].GetComponent<tk2dSprite> ().SetSprite (startingLetter + "PIN Locked");
				}
			}

			break;

		case 3:
			referencedArr = GameObject.FindGameObjectsWithTag("season3").OrderBy(x => x.name).ToArray();

			// Same steps as case 1, with the third season object at basePosition and the third
			// title.
			seasons [2].transform.position = basePosition.transform.position;

			seasons [0].transform.position = new Vector3 (27.72704f, -7.733121f, -9.870996f);
			seasons [1].transform.position = new Vector3 (40.74386f, -7.733121f, -9.870996f);
			seasons [3].transform.position = new Vector3 (70.7f, -7.733121f, -9.870996f);
			seasons [4].transform.position = new Vector3 (85.6f, -7.733121f, -9.870996f);
			seasons [5].transform.position = new Vector3 (100.4f, -7.733121f, -9.870996f);

			chooseALevelTitle.GetComponent<tk2dSprite>().SetSprite("LEVEL title_3");

			for (int i = 0; i < referencedArr.Length; i++) {
				// 0 = U, 1 = I, 2 = U, etc...
				if (i % 2 == 0) {
					startingLetter = "U";
				} else {
					startingLetter = "I";
				}

				if (!PlayerPrefs.HasKey("unlockedLevelS" + LevelSelector.season + "L" + i)) {
					referencedArr [i].GetComponent<tk2dSprite> ().SetSprite (startingLetter + "PIN Locked");
				}
			}

			break;

		case 4:
			referencedArr = GameObject.FindGameObjectsWithTag("season4").OrderBy(x => x.name).ToArray();
			
			// Same steps as case 1, with the fourth season object at basePosition and the fourth
			// title.
			seasons [3].transform.position = basePosition.transform.position;

			seasons [0].transform.position = new Vector3 (27.72704f, -7.733121f, -9.870996f);
			seasons [1].transform.position = new Vector3 (40.74386f, -7.733121f, -9.870996f);
			seasons [2].transform.position = new Vector3 (54.04735f, -7.733121f, -9.870996f);
			seasons [4].transform.position = new Vector3 (85.6f, -7.733121f, -9.870996f);
			seasons [5].transform.position = new Vector3 (100.4f, -7.733121f, -9.870996f);

			chooseALevelTitle.GetComponent<tk2dSprite>().SetSprite("LEVEL title_4");

			for (int i = 0; i < referencedArr.Length; i++) {
				// 0 = U, 1 = I, 2 = U, etc...
				if (i % 2 == 0) {
					startingLetter = "U";
				} else {
					startingLetter = "I";
				}

				if (!PlayerPrefs.HasKey("unlockedLevelS" + LevelSelector.season + "L" + i)) {
					referencedArr [i].GetComponent<tk2dSprite> ().SetSprite (startingLetter + "PIN Locked");
				}
			}

			break;

		case 5:
			referencedArr = GameObject.FindGameObjectsWithTag("season5").OrderBy(x => x.name).ToArray();
			
			// Same steps as case 1, with the fifth season object at basePosition and the fifth
			// title.
			seasons [4].transform.position = basePosition.transform.position;

			seasons [0].transform.position = new Vector3 (27.72704f, -7.733121f, -9.870996f);
			seasons [1].transform.position = new Vector3 (40.74386f, -7.733121f, -9.870996f);
			seasons [2].transform.position = new Vector3 (54.04735f, -7.733121f, -9.870996f);
			seasons [3].transform.position = new Vector3 (70.7f, -7.733121f, -9.870996f);
			seasons [5].transform.position = new Vector3 (100.4f, -7.733121f, -9.870996f);

			chooseALevelTitle.GetComponent<tk2dSprite>().SetSprite("LEVEL title_5");

			for (int i = 0; i < referencedArr.Length; i++) {
				// 0 = U, 1 = I, 2 = U, etc...
				if (i % 2 == 0) {
					startingLetter = "U";
				} else {
					startingLetter = "I";
				}

				if (!PlayerPrefs.HasKey("unlockedLevelS" + LevelSelector.season + "L" + i)) {
					referencedArr [i].GetComponent<tk2dSprite> ().SetSprite (startingLetter + "PIN Locked");
				}
			}

			break;

		case 6:
			referencedArr = GameObject.FindGameObjectsWithTag("season6").OrderBy(x => x.name).ToArray();
			
			// Same steps as case 1, with the sixth season object at basePosition and the sixth
			// title.
			seasons [5].transform.position = basePosition.transform.position;

			seasons [0].transform.position = new Vector3 (27.72704f, -7.733121f, -9.870996f);
			seasons [1].transform.position = new Vector3 (40.74386f, -7.733121f, -9.870996f);
			seasons [2].transform.position = new Vector3 (54.04735f, -7.733121f, -9.870996f);
			seasons [3].transform.position = new Vector3 (70.7f, -7.733121f, -9.870996f);
			seasons [4].transform.position = new Vector3 (85.6f, -7.733121f, -9.870996f);

			chooseALevelTitle.GetComponent<tk2dSprite>().SetSprite("LEVEL title_6");

			for (int i = 0; i < referencedArr.Length; i++) {
				// 0 = U, 1 = I, 2 = U, etc...
				if (i % 2 == 0) {
					startingLetter = "U";
				} else {
					startingLetter = "I";
				}

				if (!PlayerPrefs.HasKey("unlockedLevelS" + LevelSelector.season + "L" + i)) {
					referencedArr [i].GetComponent<tk2dSprite> ().SetSprite (startingLetter + "PIN Locked");
				}
			}

			break;

		}

	}

}
