/*
 * Keeps the 3D garage scene's car model in step with shared game state by polling it once per
 * frame from Update. Each frame it hides or shows the roof by camera height, and destroys the car
 * when either static DestroyTheCar flag is set or a result screen is showing. On the main garage
 * screens it rewrites Memory.VehicleID, Memory.PaintID and Memory.PlateID from hard-coded strings
 * whenever Memory.PartIndex, MainMenu.Condition or MainMenu.PartIndex no longer match what was
 * last loaded. The first two characters of VehicleID name the Resources folder from which the car
 * prefab is instantiated at the Spawn transform, and the Car field holds that single instance
 * until it is destroyed, after which a later frame builds a new one. Other garage, paint, chassis
 * and tune screens only recreate a missing car and pad short VehicleID, VehiclePartsInventory and
 * PaintID strings with fixed defaults.
 */
using UnityEngine;
using System;

/// <summary>
/// Every rule in Update works on the single Car field and on static fields of Memory and MainMenu.
/// Other scripts therefore steer this component only by changing those statics or the static
/// DestroyTheCar flag, and its two methods are run by Unity rather than called from elsewhere. The
/// order inside Update matters: the roof rule runs first, then destroy requests, then the screen
/// chain, so a destroy request and a rebuild can never both complete in one frame.
/// </summary>
public class Garage : MonoBehaviour
{
   /// <summary>
   /// Filled once in Start by Resources.Load with the asset named GUI_Garage. Resources.Load
   /// returns null when no asset of that name sits in a Resources folder, and the as cast yields
   /// null for an asset of another type, so this field can hold null.
   /// </summary>
   private GUISkin gSkin;
   /// <summary>
   /// Gives the position and rotation for every car instance this component creates. It must be
   /// assigned in the Inspector, since each Instantiate call reads Spawn.transform and would throw
   /// on an unassigned reference.
   /// </summary>
   public Transform Spawn;
   /// <summary>
   /// Checked every frame in Update for a Renderer. The object itself must be assigned, because
   /// GetComponent on an unassigned reference throws before the null test on the Renderer is
   /// reached.
   /// </summary>
   public GameObject Roof;
   /// <summary>
   /// Holds the car instance currently in the scene. It is written only by the Instantiate calls in
   /// Update and released only through Destroy, so this component tracks at most one car. Unity's
   /// overloaded null test makes it read as missing both before the first build and once a Destroy
   /// has completed.
   /// </summary>
   private GameObject Car;
   //Editor Vars
   public static bool DestroyTheCar = false;

   // Use this for initialization
   void Start()
   {
      // Load GUI Skin
      gSkin = Resources.Load("GUI_Garage") as GUISkin;
   }

    // Update is called once per frame
    void Update()
    {
        // The roof rule runs before any screen check, so it applies on every screen. Camera.main
        // returns the first enabled camera tagged MainCamera and is null without one, which makes
        // this line throw. Example: a camera at y = 4.5 hides the roof, while at exactly y = 4.0
        // the test is false and the roof is shown.
        if (Camera.main.transform.position.y > 4.0f)//Camera is raised, hide roof so car can be seen better
        {
            // A roof without a Renderer is left as it is when the camera goes above 4.0.
            if (Roof.GetComponent<Renderer>() != null) Roof.GetComponent<Renderer>().enabled = false;
        }
        else if(Roof.GetComponent<Renderer>() != null)//Some roofs have no renderer
        {
            // Re-enabling the renderer on every frame at or below the threshold makes the roof
            // reappear as soon as the camera drops back. No extra field is needed to remember
            // whether the roof was hidden.
            Roof.GetComponent<Renderer>().enabled = true;
        }

        // Either the flag on this class or the one on Memory triggers removal, so two scripts can
        // each request it. Unity carries out Destroy after the current Update loop. On a garage
        // screen the checks below therefore still see the old Car this frame, and the replacement
        // is built on the next frame once the old one is gone.
        if (DestroyTheCar || Memory.DestroyTheCar)//Remove the car meshes when requested
        {
            Destroy(Car);
            // Clearing both flags right after the Destroy call means one request removes the car
            // once. If the flags stayed set, the car would be destroyed again on every later frame
            // and never survive long enough to be seen.
            DestroyTheCar = false;
            Memory.DestroyTheCar = false;
        }

        // GameScreen must not be null, since Contains throws on a null string. Contains also
        // matches any longer screen name that includes GarageMyCars, while Gold and Cash must
        // match exactly. Because this test comes first, none of these screens can reach the garage
        // branches below that would rebuild the car.
        if (Memory.GameScreen.Contains("GarageMyCars") || Memory.GameScreen == "Gold" || Memory.GameScreen == "Cash")//Result screen, destroy car
        {
            // This runs on every frame one of these screens is showing, so a car cannot survive
            // here even if another script sets Car up. The else-if chain below is skipped whenever
            // this branch is taken, so nothing is rebuilt until the screen changes.
            Destroy(Car);
        }

        else if (
           Memory.GameScreen.Contains("Garage") && !Memory.GameScreen.Contains("GarageMyCar")
        )//In 3D garage scene
        {
            //Destroy and reload car if index or condition changes
            if (int.Parse(Memory.VehicleID.Substring(0, 2)) != Memory.PartIndex || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                // Reached when the number in the first two characters of VehicleID differs from
                // PartIndex, or when Condition differs from ConditionOld. For example, VehicleID
                // '07...' with PartIndex 12 parses to 7 and triggers this. int.Parse throws a
                // FormatException if those two characters are not an integer, and Substring throws
                // when VehicleID has fewer than two characters. The chain below rewrites VehicleID
                // in this same frame, and the new car is built on a later frame once Unity has
                // finished the Destroy.
                Destroy(Car);//Destroy Car, needs to load new car
                // Sets the shared popup text on each frame the test above holds, alongside the
                // destroy. This covers the gap before the replacement car exists.
                MainMenu.PopUpText = "Loading";
            }

            // Because && binds tighter than ||, this reads (PartIndex == 1 && prefix != "01") ||
            // Condition changed, so a change of Condition alone enters this branch whatever
            // PartIndex is. Example: with PartIndex 7, VehicleID '07...' and Condition switched to
            // Restored, this branch writes '01...' strings and sets ConditionOld. On the next
            // frame the prefix '01' no longer matches 7, so the top check destroys the car again
            // and the PartIndex 7 case runs, drawing a second plate and writing car 7's strings.
            if (Memory.PartIndex == 1 && Memory.VehicleID.Substring(0, 2) != "01" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate
                string
                L = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                random = "" + L.Substring(UnityEngine.Random.Range(0, 26), 1) + L.Substring(UnityEngine.Random.Range(0, 26), 1) + L.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Each letter comes from Random.Range(0, 26), whose upper bound is exclusive for
                // ints. That gives indexes 0 to 25, which always fall inside the 26-letter string,
                // so Substring never runs past its end. One of the 17,576 possible three-letter
                // draws is replaced with ABC, so ABC comes up with chance 2 in 17,576 and the
                // replaced draw never reaches a plate.
                if (random == "ASS") { random = "ABC"; }
                // Random.Range(10, 999) yields 10 to 998, printed without padding, so plates look
                // like '10-QRX' or '998-MBA' and are six or seven characters long. With 989
                // numbers and 17,575 reachable letter groups there are 17,381,675 possible plates.
                // The plate is written before Condition is examined, so it changes even when none
                // of the names below matches.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + random;

                // Only the exact names Builder, Restored and Turn Key choose strings, and ==
                // compares them case-sensitively, so 'builder' matches nothing. If Condition holds
                // any other text, VehicleID and PaintID keep their old values. While the prefix
                // still differs from PartIndex, this branch and the destroy at the top run again
                // on the next frame, drawing a new plate each time.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0120020000000280221000100000075050000000000400300000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0120020000143003001000100000075050032500414230000024325215210010010010054440307670602222233410000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0528040800000008630722000010000000990796130863072200001000001100100000086307220000100000009907961308630722000010000011001000000863072200001000000099079613086307220000100000110010000";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0120020000163040031000100000075050132975816840200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0549036900031910001000100010000011000856050976098009801000000120104319100010001000100000110008560509760980098010000001200936191000100010001000001100085605097609800980100000011909560";
                }

                // Recording the condition here ends the || clause of this test. Without it, a
                // changed Condition would keep re-entering this branch, destroying the car and
                // drawing a new plate on every frame.
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 2 && Memory.VehicleID.Substring(0, 2) != "02" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                N = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomC = "" + N.Substring(UnityEngine.Random.Range(0, 26), 1) + N.Substring(UnityEngine.Random.Range(0, 26), 1) + N.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Entered when PartIndex is 2 and VehicleID starts with anything but '02', for
                // example the '01...' left by the PartIndex 1 case on the frame after a Condition
                // change. Every VehicleID written below begins with '02'. On the next frame this
                // test therefore fails, and the int.Parse check at the top finds 2 = 2 and leaves
                // the car alone.
                if (randomC == "ASS") { randomC = "ABC"; }
                // This case makes its own three-letter draw. A car that passes through two cases
                // on successive frames ends up with the plate from the later draw.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomC;

                // The Builder PaintID here is the same text as the PartIndex 1 Builder PaintID, so
                // only the Builder VehicleID tells these two Builder setups apart.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0220020000009009001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0220020000104304301000100000075050032500410230000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030010001000100010000000990796000086062708821000001100100000100010001000100000009907967100860627088210000011001000001000100010001000000099079671008606270882100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0220020000212950001000100000075050132905816650100059627421217314512710058850469880503333333630151338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030010001000100010000001030976050655010600001000001100100000100010001000100000010309760506550106000010000011001000001000100010001000000103097605065501060000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 3 && Memory.VehicleID.Substring(0, 2) != "03" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                P = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomC3 = "" + P.Substring(UnityEngine.Random.Range(0, 26), 1) + P.Substring(UnityEngine.Random.Range(0, 26), 1) + P.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 3 the trigger is a VehicleID not starting '03'. With VehicleID
                // '02...' the top check parses 2, sees it differ from 3 and destroys the car in
                // the same frame that these strings are replaced.
                if (randomC3 == "ASS") { randomC3 = "ABC"; }
                // Example: a range result of 305 with the letters K, T and M gives the
                // seven-character plate '305-KTM'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomC3;

                // The Turn Key VehicleID here starts '0300000200' while the Builder and Restored
                // ones start '0320020000'. Both keep '03' as the first two characters, which are
                // all this class uses to pick the case and the Resources folder. Beyond those, it
                // reads only the length and, on the TuneTune screen, the character at index 97.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0320020000189000001000100099075050000000018000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0320020000173003001000100000075050030500417230000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0502009700000010001000100010000000990796001000100010001000001100100000100010001000100000009907960010001000100010000011001000001000100010001000000099079600100010001000100000110010000";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0300000200150000001000100000075050132975915250200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0600003500000806270627062710000011001000310569057305730780001100098508062706270627100000110010003105690573057307800011000985080627062706271000001100100031056905730573078000110009850";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 4 && Memory.VehicleID.Substring(0, 2) != "04" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                P2 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomC2 = "" + P2.Substring(UnityEngine.Random.Range(0, 26), 1) + P2.Substring(UnityEngine.Random.Range(0, 26), 1) + P2.Substring(UnityEngine.Random.Range(0, 26), 1);
                // With a stored VehicleID of '04...' and PartIndex 4, this test fails and so does
                // every later one, because each needs its own index. No string is rewritten and
                // the loaded car is kept.
                if (randomC2 == "ASS") { randomC2 = "ABC"; }
                // The number is an int concatenated into the string, so it carries no leading
                // zeros: a draw of 10 prints as '10', never '010'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomC2;

                // Each condition writes VehicleID and PaintID as a pair. A case that set only one
                // of them would leave the paint or parts of the previously loaded car paired with
                // the new one.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0420020000223810801000100000075050000000022000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0420020000224204201000100000075050030510422230000024325215210010010010054440307670602222233410000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0541034200030010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600078804710004100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0420020000150000001000100000075050132915815250100059627421217314512710058850469880573333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0625037400180010001000100010000001030976270831083108311000001100100099100010001000100000010309762708310831083110000011001000991000100010001000000103097627083108310831100000110010000";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 5 && Memory.VehicleID.Substring(0, 2) != "05" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                P3 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomC4 = "" + P3.Substring(UnityEngine.Random.Range(0, 26), 1) + P3.Substring(UnityEngine.Random.Range(0, 26), 1) + P3.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 5 example: VehicleID '12...' parses to 12 at the top, which differs
                // from 5, so the car is destroyed. Here '12' is not '05', so car 5's strings
                // replace the old ones in the same frame.
                if (randomC4 == "ASS") { randomC4 = "ABC"; }
                // PlateID is overwritten as soon as this case is entered. A plate held for the
                // previous VehicleID is not carried over to car 5.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomC4;

                // If Condition is, for example, an empty string, none of the three cases below
                // runs: the plate still changes and ConditionOld is set, but VehicleID keeps its
                // non-'05' prefix. This case is then entered again on the next frame.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0520020000128003001000100099075050000000018400200000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0520020000143003001000100000075050032511414730000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0005038705670010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010000";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0520020000152030001000100000075050032975815250200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0094042105990010001000100010000001030976320004051009100970001100100000100010001000100000010309763200040510091009700011001000001000100010001000000103097632000405100910097000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 6 && Memory.VehicleID.Substring(0, 2) != "06" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar = "" + PCar.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar.Substring(UnityEngine.Random.Range(0, 26), 1);
                // The test here compares text, so the first two characters must be exactly '06'.
                // The top check uses int.Parse, which also reads forms such as ' 6' as 6, so the
                // two tests agree only for the plain two-digit form these strings use.
                if (randomCar == "ASS") { randomCar = "ABC"; }
                // Example: 47 with the letters Q, Z and A gives '47-QZA', a six-character plate,
                // since numbers below 100 print with two digits.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar;

                // The Builder, Restored and Turn Key tests are chained with else-if in that order.
                // At most one pair of strings is written per entry, even if another script changes
                // Condition during the frame.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0620020000000000001000100000075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0620020000135005001000100000075050030510413230000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0379014103530010001000100010000000990796001000100010001000001100100000100010001000100000009907960010001000100010000011001000000510051005101000000099079600037303760373100000110010002";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0620020000163043301000100000075050132975819250200059627421217314512710058850469880503333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0356017304030806510494080408900011001000001000100010001000001100100008065104940804089000114209190010001000100010000011001000080651049408040890001115097300100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 7 && Memory.VehicleID.Substring(0, 2) != "07" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar2 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar2 = "" + PCar2.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar2.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar2.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Entered for PartIndex 7 when the prefix is anything else. With VehicleID '06...'
                // the top check parses 6, destroys the car and sets the Loading popup, and this
                // case then supplies the '07' strings from which the next car is built once the
                // destroy has finished.
                if (randomCar2 == "ASS") { randomCar2 = "ABC"; }
                // Random.Range uses Unity's global generator. Each entry here therefore advances
                // the same random state used by any other script calling Random, which affects the
                // sequence those scripts see.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar2;

                // All string literals written here are verbatim (@) and hold only digits, so the @
                // prefix does not change their content; each assignment replaces the whole string
                // rather than editing it.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0720020000008008001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0720020000133403041000100000075050030511413330000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0426006500000010001000100010000000990796001000100010001000001100100000100010001000100000009907960010001000100010000011001000001000100010001000000099079600100010001000100000110010000";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0720020000163050801000100000075050132905820250200059627421217314512710058850469880503333333324091338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0465004700000007690294000010000011001000320722028600041000001100100028039204040396182044510004800007220286000410000011001000000769029400001000001100100018072202860004079020910010003";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 8 && Memory.VehicleID.Substring(0, 2) != "08" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar3 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar3 = "" + PCar3.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar3.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar3.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 8 case: the int.Parse check at the top and this string test both look
                // only at the first two characters. A VehicleID of '08' followed by any tail
                // counts as car 8 and is not rewritten.
                if (randomCar3 == "ASS") { randomCar3 = "ABC"; }
                // PlateID, VehicleID and PaintID are static fields on Memory, so every script
                // reading them sees the new plate from this frame onward.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar3;

                // Builder, Restored and Turn Key each write a full replacement. The strings a
                // player had for car 8 before the switch are discarded, not merged.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0820020000163090001000100099075050002000021900000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0820020000173003001000100000075050032500417230000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030010001000100010000000990796130804022000001000001100100000100010001000100000009907961308040220000010000011001000000765076107611000000099079613080402200000100000110010000";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0820020000163050001000100000075050132905819750100059627421217314512710058850469880503333333630151338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0455015700030107880239000010000011000920001000100010001000001100100001078802390000100000115609670010001000100010000011001000010788023900001000001127100000076901650000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 9 && Memory.VehicleID.Substring(0, 2) != "09" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar4 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar4 = "" + PCar4.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar4.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar4.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 9 the chain has already evaluated the eight earlier tests this
                // frame. Each of them calls Substring on VehicleID, so a missing or one-character
                // VehicleID throws before this test is even reached.
                if (randomCar4 == "ASS") { randomCar4 = "ABC"; }
                // Example: 998 is the highest number Random.Range(10, 999) can return, so
                // '998-ZZZ' is the largest plate this scheme can produce.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar4;

                // The Builder VehicleID here starts '0920020000' like the other Builder strings of
                // the low indexes; only its first two characters decide which prefab folder, '09',
                // is used.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0920020000000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0920020000140000001000100000075050032500414830000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030010001000100010000000990796001000100010001000001100100000100010001000100000009907960010001000100010000011001000001000100010001000000099079600100010001000100000110010000";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"0920020000111852001000100000075050132905815250200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0463011000000010001000100010000001030976050922092509251000001100100000100010001000100000010309760509220925092510000011001000000651065106511000000103097605065101570000100000110010000";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 10 && Memory.VehicleID.Substring(0, 2) != "10" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar5 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar5 = "" + PCar5.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar5.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar5.Substring(UnityEngine.Random.Range(0, 26), 1);
                // First two-digit case without a leading zero: both the string test '10' and
                // int.Parse at the top read '10' as ten. Example: VehicleID '09...' with PartIndex
                // 10 is destroyed at the top and rewritten here.
                if (randomCar5 == "ASS") { randomCar5 = "ABC"; }
                // Example: 100 with the letters J, A and B gives '100-JAB'. Any number from 100
                // upward makes the plate seven characters long.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar5;

                // If Condition changed on this frame, the PartIndex 1 case has already run earlier
                // in the chain, so this case sees only index switches. The three condition names
                // still select which pair this index writes.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1020020000180000001000100099075050000000018000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1020020000141001001000100000075050032500414230000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1020020000184330401000100000075050132905821250200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0004023905761200040647088610000011001000120106040809650530009094074912000404270882100047510005941201060408096505300090940749120004064708860620108100095612010604080965053000909407490";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 11 && Memory.VehicleID.Substring(0, 2) != "11" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar6 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar6 = "" + PCar6.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar6.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar6.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 11: entered for any prefix other than '11', including values with no
                // case of their own. After the strings below are written, the '11' prefix also
                // names the Resources folder '11' used by the car instantiation further down.
                if (randomCar6 == "ASS") { randomCar6 = "ABC"; }
                // A fresh plate is drawn here even when the previous plate was also for car 11, as
                // happens when a stray prefix brings the chain back to this case.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar6;

                // The Restored and Turn Key VehicleIDs for this index both begin '1120020000', the
                // same start as the Builder one, so the prefab folder is the same whichever
                // condition is chosen.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1120020000000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1120020000173303001000100000075050032500417430000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940010001000100010000000990796001000100010001000001100100000100010001000100000009907960010001000100010000011001000001000100010001000000099079600100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1120020000212888301000100000075050132905821950200059627421217314512710058850469880503333333324091338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0484048904863500080373073707501680701071190749074907531000001128061535000803730737172042710405271907490749075310000011280615350008037307370750168070107119074907490753100000112806152";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 12 && Memory.VehicleID.Substring(0, 2) != "12" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar7 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar7 = "" + PCar7.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar7.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar7.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 12 example: VehicleID '21...' parses to 21 at the top, unequal to 12,
                // so the car goes; '21' is also not '12' here, so a digit swap in the prefix is
                // treated as a different car, as it should be by both tests.
                if (randomCar7 == "ASS") { randomCar7 = "ABC"; }
                // Letters are drawn independently, so repeats like 'AAA' are possible; only the
                // one replaced combination is excluded.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar7;

                // The Builder PaintID for this index is the same text as the PartIndex 1 Builder
                // PaintID, so every Builder car in this range starts from one shared paint string.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1220020000009019001000100000075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1220020000143003001000100000075050030501414930000024325215210010010010054440307670602222233410000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1220020000224004101000100000075050132905810950200059627421217314512710058850469880583333333328041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0489011000000010001000100010000001030976270796080008001000001100100000100010001000100000010309762707960800080010000011001000001000100010001000000103097627079608000800100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 13 && Memory.VehicleID.Substring(0, 2) != "13" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar8 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar8 = "" + PCar8.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar8.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar8.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Entered for PartIndex 13 with any other prefix. The strings written start with
                // '13', ending both this test and the destroy check at the top from the next frame
                // on.
                if (randomCar8 == "ASS") { randomCar8 = "ABC"; }
                // Example: 13 with the letters O, N and E gives '13-ONE'; the number and letters
                // are independent draws, so such matches are chance.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar8;

                // The Builder VehicleID here has zeros between its '1320020000' start and its
                // fixed tail; as with the other cases, only the prefix is used by this class.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1320020000000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1320020000143003021000100000075050030500414730000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0481007300000010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1320020000165824321000100000075050132905821950200059627421217314512710058850469880503333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0225022502250804900490049010000011001000001000100010001000001100100008049004900490100000110010000010001000100010000011001000080490049004901000001100100000030203020306100000110010002";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 14 && Memory.VehicleID.Substring(0, 2) != "14" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar9 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar9 = "" + PCar9.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar9.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar9.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 14: once the '14' strings are stored, this test stays false on later
                // frames. The car is then rebuilt from '14/BaseLow' or '14/BaseLowReal' as soon as
                // the old one is gone.
                if (randomCar9 == "ASS") { randomCar9 = "ABC"; }
                // Because PlateID is written before the condition tests, a plate exists for car 14
                // even when Condition matches none of the three names.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar9;

                // Restored here writes a PaintID different from the Builder one, so switching
                // between conditions through the PartIndex 1 case and back lands on a different
                // paint for the same car.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1420020000008318001000100000075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1420020000145005001000100000075050032501414230000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0024036604600010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795000827083108351000000099079600052905290525100000010007952";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1420020000111041401000100000075050132905815950200059627421217314512710058850469880503333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940010001000100010000001030976200969097309731000001100100000100010001000100000010309762009690973097310000011001000001000100010001000000103097620096909730973100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 15 && Memory.VehicleID.Substring(0, 2) != "15" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar10 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar10 = "" + PCar10.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar10.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar10.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 15 a stored prefix of '15' skips this case; any other prefix, such
                // as '51' from a car with that index, enters it.
                if (randomCar10 == "ASS") { randomCar10 = "ABC"; }
                // Example: 512 with the letters X, Y and Z gives '512-XYZ'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar10;

                // Builder is tested first, so a Condition that somehow equalled more than one name
                // would still pick Builder; in practice the three names differ, so exactly one or
                // none of them matches.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1520020000009019001000100000075050000010000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1520020000224304301000100000075050032540422530000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1520020000212840201000100000075050132945821850200059627421217314512710058850469880503333333334041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940010001000100010000011001000051000100010001000001100100000100010001000100000110010000510001000100010000011001000001000100010001000001100100005100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 16 && Memory.VehicleID.Substring(0, 2) != "16" || (MainMenu.Condition != MainMenu.ConditionOld)) 
            {
                //Create random plate-------------------------------------
                string
                PCar11 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar11 = "" + PCar11.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar11.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar11.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Entered for PartIndex 16 when VehicleID's first two characters are not '16'. The
                // destroy at the top has already removed the old car in this frame, so the strings
                // below only have to be in place before the next build.
                if (randomCar11 == "ASS") { randomCar11 = "ABC"; }
                // The plate number and letters come from separate Random.Range calls, four in all
                // per entry, three for letters and one for the number.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar11;

                // Turn Key for this index writes a VehicleID that starts '1620020000', the same
                // start as its Builder and Restored strings, so all three share the '16' prefab
                // folder.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1620020000138018001000100000075050002000013000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1620020000146006001000100000075050032510414330000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0204046500000010001000100010000000990796130137077600001000001100100000100010001000100000009907961301370776000010000011001000001000100010001000000099079613013707760000100000110010000";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1620020000177007001000100000075050132945817250100059627421217314512710058850469880503333333620161338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0567033500003209410655006310000011001000000761048200311000001100100035039604000400100000110010000000430439068610000011001000120365036903690500639100064200076104820031100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 17 && Memory.VehicleID.Substring(0, 2) != "17" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar12 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar12 = "" + PCar12.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar12.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar12.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 17 example: VehicleID '71...' enters this case; the top check parses
                // 71, which differs from 17, so the car is destroyed as well.
                if (randomCar12 == "ASS") { randomCar12 = "ABC"; }
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar12;

                // The Builder PaintID here is again the shared Builder paint text used by the
                // low-index cases; only VehicleID sets this Builder apart.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1720020000000010001000100000075050002000000000200000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1720020000213835801000100000075050030501421730000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0003039703820010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795000455045504591000000099079600035703570357100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1720020000175070401000100000075050132905819950200059627421217314512710058850469880503333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0549015400000507250224000010000011001000000698069806981000001100100005072502240000100000110010000006980698069810000011001000050522052205251000001100100000036503650365100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 18 && Memory.VehicleID.Substring(0, 2) != "18" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar13 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar13 = "" + PCar13.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar13.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar13.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 18 the case is entered only while the stored prefix differs. After
                // one entry the prefix is '18', and from then on the chain passes through without
                // rewriting anything for this car.
                if (randomCar13 == "ASS") { randomCar13 = "ABC"; }
                // Each entry makes a new plate, so a player who switches from car 18 to another
                // car and back gets a different plate each time.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar13;

                // The Restored VehicleID here begins '1820020000' and ends with the same digits as
                // several other Restored strings. The prefix alone still decides the folder.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1820020000003013001000100000075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1820020000143003001000100000075050030500414230000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0424020403740010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1820020000150050001000100000075050132905815250200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0808054500043506270161047109000011001000200910091009060890001100095735062701610471090000110010002009100910090608900011000957350627016104710900001100100020075702200745089000110009571";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 19 && Memory.VehicleID.Substring(0, 2) != "19" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar14 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar14 = "" + PCar14.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar14.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar14.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 19: a VehicleID of '19...' skips this case, and so does one whose
                // prefix reads differently but parses to 19 at the top, such as ' 19' trimmed to
                // two characters. Only exact '19' text is treated as loaded here.
                if (randomCar14 == "ASS") { randomCar14 = "ABC"; }
                // Example: 199 with the letters B, U and S gives '199-BUS'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar14;

                // Builder first, then Restored, then Turn Key: the same order as every other
                // three-way case, so one condition name means the same setup type across indexes.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1920020000000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1920020000105305301000100000075050032500410230000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0031028503610010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795000043048605921000000099079600054105450541100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"1920020000175005001000100000075050132905817950100059627421217314512710058850469880503333333624091338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940000040722067110000011001000120000062008001000001100117000000407220671100000110010001200000620080010000011001170000004072206711000001100100012043504390439100000110011701";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 20 && Memory.VehicleID.Substring(0, 2) != "20" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar15 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar15 = "" + PCar15.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar15.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar15.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 20 example: VehicleID '02...' parses to 2 at the top and is destroyed,
                // and here '02' is not '20', so car 20's strings replace car 2's.
                if (randomCar15 == "ASS") { randomCar15 = "ABC"; }
                // The plate text is built by string concatenation: the int is converted to its
                // decimal form before the hyphen and the letters are appended.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar15;

                // This index's Builder VehicleID starts '2020020000', followed by digits that
                // differ from the Builder strings of most other indexes; the class only reads its
                // first two characters.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2020020000224814801000100000075050000000022000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2020020000225005001000100000075050030500422230000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0021039004940010001000100010000000990796000039049406591000000100079500100010001000100000009907960000390494065910000001000795000043042005961000000099079600003904940659100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2020020000141030501000100000075050132905819950200059627421217314512710058850469880503333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0004028606672900040643091010000451001212280016059209370590207100096729000406430910100004510012122800160592093705902071000967290004064309101000045100121228001605920937059020710009671";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 21 && Memory.VehicleID.Substring(0, 2) != "21" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar16 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar16 = "" + PCar16.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar16.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar16.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Entered for PartIndex 21 with any prefix other than '21'. Tests for indexes 1 to
                // 20 have already failed this frame, so this is the first case whose index
                // matches.
                if (randomCar16 == "ASS") { randomCar16 = "ABC"; }
                // Example: 21 with the letters A, B and D gives '21-ABD'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar16;

                // The Restored VehicleID here ends differently from most other Restored strings.
                // As everywhere in this class, only the leading '21' is interpreted, to choose the
                // case and the folder.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2120020000003003001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2120020000104304301000100000075050030500010330000024325215210010010010054440307670663322233520000028";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2120020000173050301000100000075050132915820250200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030510001000100010000011001000001000100010001000001100100005100010001000100000110010000010001000100010000011001000051000100010001000001100100000080400980004100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 22 && Memory.VehicleID.Substring(0, 2) != "22" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar17 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar17 = "" + PCar17.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar17.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar17.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 22: once '22' strings are stored, the int.Parse test at the top also
                // finds 22 = 22, so neither the destroy nor this case runs again until PartIndex,
                // the prefix or Condition changes.
                if (randomCar17 == "ASS") { randomCar17 = "ABC"; }
                // The filtered letter combination is checked before the number is drawn, so the
                // replacement never affects the number part of the plate.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar17;

                // The Restored PaintID here differs from the Builder one. Restored and Turn Key
                // each bring their own paint text for car 22.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2220020000000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2220020000146006001000100000075050030500414230000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000039004440005450545054510000000990796000353035703571000000100079500054505450545100000009907960003530357035710000001000795000545054505451000000099079600035303570357100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2220020000111050001000100000075050132905819950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0004023905760005020506050210000011001000050996100010001000001100100000050205060502100000110010000509961000100010000011001000000502050605021000001100100005000806310788100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 23 && Memory.VehicleID.Substring(0, 2) != "23" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar18 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar18 = "" + PCar18.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar18.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar18.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 23 the prefix test reads characters 0 and 1 of VehicleID, the same
                // two characters from which the prefab folder name is built, so a passing test
                // also means the folder is '23'.
                if (randomCar18 == "ASS") { randomCar18 = "ABC"; }
                // Example: 230 with the letters Z, Z and Z gives '230-ZZZ'; index 25 of the
                // alphabet string is Z, the last letter Random.Range(0, 26) can select.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar18;

                // The Builder VehicleID here starts '2300000200' rather than '2320020000' like the
                // earlier Builders; both keep the '23' prefix this class depends on.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2300000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2320020000147007001000100000075050032501414630200024325215210010010010054440307670602222233310000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0565027200030004820486048610000000990796000463045904631000000100079500048204860486100000009907960004630459046310000001000795000482048604861000000099079600046304590463100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2320020000163040001000100000075050132915820250100059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000033300000494048210000011001000350859050200000780001050136433000004940482100000110010003508590502000010000011001000350408040804080660171073000000085905020000084043010010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 24 && Memory.VehicleID.Substring(0, 2) != "24" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar19 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar19 = "" + PCar19.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar19.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar19.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 24 example: VehicleID '23...' parses to 23 at the top and the car is
                // destroyed; this case then writes strings starting '24'.
                if (randomCar19 == "ASS") { randomCar19 = "ABC"; }
                // Example: 24 with the letters A, A and A gives '24-AAA'; index 0 of the alphabet
                // string is A, the first letter the draw can select.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar19;

                // Builder here starts '2400000200' like the index 23 Builder string. Restored and
                // Turn Key start '2420020000', and all three begin with the '24' the prefix test
                // needs.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2400000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2420020000103803801000100000075050032500410530200024325215210010010010054440307670602222233310000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940005760384000410000000990796130004055305491000001100100000057603840004100000009907961300040553054910000011001000000576038400041000000099079613000405530549100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2420020000192040501000100000075050132905821250200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0004023905763400000655084710000011001000001000100010001000001100100028024302470243100049711205860010001000100010000011001000340000065508471000001100100000051805140514100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 25 && Memory.VehicleID.Substring(0, 2) != "25" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar20 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar20 = "" + PCar20.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar20.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar20.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Entered for PartIndex 25 when the stored prefix differs. Examples of differing
                // prefixes are '24' after the previous car or '01' left by a Condition change,
                // both of which reach this case on the following frame.
                if (randomCar20 == "ASS") { randomCar20 = "ABC"; }
                // Example: 250 with the letters P, Q and R gives '250-PQR'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar20;

                // The Restored PaintID here is written only when Condition is exactly Restored;
                // the Builder and Turn Key paints for car 25 are separate strings.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2500000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2520020000145005001000100000075050030501414530200024325215210010010010054440307670602222233310000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0235023802350010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600048204820486100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2520020000218020801000100000075050132905820950200059627421217314512710058850469880503333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0250025002502705180518052210000011000964001000100010001000001100100027051805180522071069210012590010001000100010000011001000270518051805221000001100096400100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 26 && Memory.VehicleID.Substring(0, 2) != "26" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar21 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar21 = "" + PCar21.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar21.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar21.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 26: the tests for every lower index have already been evaluated this
                // frame. Each of them re-reads VehicleID, so a VehicleID changed by another script
                // mid-frame is seen consistently within this one Update call.
                if (randomCar21 == "ASS") { randomCar21 = "ABC"; }
                // Example: 26 with the letters G, E and N gives '26-GEN'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar21;

                // The Turn Key PaintID here is a different string from both Builder and Restored;
                // picking Turn Key for car 26 changes paint as well as parts.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2600000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2620020000143003001000100000075050030501414430000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2620020000192049301000100000075050132905816250200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000032807180145000410000011001000280588011000000890040145103400071801450004100000110010002805880110000011803260500826280718014500041000001100100028058801100000089004014510341";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 27 && Memory.VehicleID.Substring(0, 2) != "27" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar22 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar22 = "" + PCar22.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar22.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar22.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 27, any stored prefix other than '27' enters this case, and the
                // strings written all begin with '27'.
                if (randomCar22 == "ASS") { randomCar22 = "ABC"; }
                // Example: 27 with the letters C, A and R gives '27-CAR'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar22;

                // Builder for this index starts '2700000200' and uses the shared Builder PaintID
                // text of the low-index cases.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2700000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2720020000104504501000100000075050030500410430000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000031403180310100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2720020000163040001000100000075050132905820950100059627421217314512710058850469880503333333630151338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404943300240455089410000011001000001000100010001000001100100033002404550894100000110010000010001000100010000011001000330024045508941000001100100000100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 28 && Memory.VehicleID.Substring(0, 2) != "28" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar23 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar23 = "" + PCar23.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar23.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar23.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 28 example: VehicleID '82...' parses to 82 at the top, unequal to 28,
                // so the car is destroyed and this case writes car 28's strings.
                if (randomCar23 == "ASS") { randomCar23 = "ABC"; }
                // Example: 928 with the letters L, M and N gives '928-LMN'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar23;

                // The Restored PaintID here ends with digits that differ from the Builder paint;
                // both are full replacements of PaintID.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2800000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2820020000135005031000100000075050032500413430000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0565027200030010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000046304630463100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2820020000215040001000100000075050132905816250200059627421217314512710058850469880503333333630151338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0565027200032808670361000410000011001224001000100010001000001100100028025502590255100084010005030010001000100010000011001000280867036100041000001100122400030203100310100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 29 && Memory.VehicleID.Substring(0, 2) != "29" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar24 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar24 = "" + PCar24.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar24.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar24.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Entered for PartIndex 29 when the prefix differs. The destroy at the top for the
                // same condition keeps the old car from being reused with the new strings.
                if (randomCar24 == "ASS") { randomCar24 = "ABC"; }
                // Example: 29 with the letters H, O and T gives '29-HOT'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar24;

                // Builder for this index starts '2900000200', a variation of the leading digits
                // seen in the cases just before. The class still reads only the '29'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2900000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2920020000145005001000100000075050030501414430000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000051405140518100000110010003";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"2920020000160040001000100000075050132905820950200059627421217314512710058850469880503333333324091338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404943409920325000010000011001000340812081608121000001075100034099203250000100000110010003408120816081210000010751000001000100010001000001100100000100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 30 && Memory.VehicleID.Substring(0, 2) != "30" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar25 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar25 = "" + PCar25.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar25.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar25.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 30 is the last of the low-index cases whose Builder VehicleID ends
                // with the tail shared by the Builder strings of the cases before it; the prefix
                // '30' decides the folder.
                if (randomCar25 == "ASS") { randomCar25 = "ABC"; }
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar25;

                // Restored writes a VehicleID starting '3020020000', so all three conditions still
                // load from folder '30'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3000000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3020020000125005001000100000075050032500412730200024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000047804820482100000110010000";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3020020000203040001000100000075050132905819850000059627421217314512710058850469880503333333630151338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940800040416084710000011001000001000100010001000001100100008000404160847100000110010000010001000100010000011001000080004041608471000001100100000100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 31 && Memory.VehicleID.Substring(0, 2) != "31" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar26 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar26 = "" + PCar26.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar26.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar26.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 31, with a stored prefix such as '30', the top check destroys the
                // car and this case writes '31' strings in the same frame.
                if (randomCar26 == "ASS") { randomCar26 = "ABC"; }
                // Example: 31 with the letters R, O and D gives '31-ROD'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar26;

                // From this index on, several cases (31 to 39 and 64) use Builder and Restored
                // VehicleID and PaintID strings that differ from index 31's only in the first two
                // characters. Editing the shared part in one case leaves the others unchanged,
                // because each case holds its own copy of the literal.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3120020000146006001000100000075050002905714950400059627421217314512710064440369080563322233340001438";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000000361036103611000001100100000100010001000100000110010000003610361036110000011001000001000100010001000001100100000036103610361100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3120020000145005001000100000075050032501414930000024325215210010010010054440307670602222233310010024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000030202980298100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3120020000192040001000100000075050132905816950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030610001000100010000011001000001000100010001000001100100006100010001000100000110010000010001000100010000011001000061000100010001000001100100000100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 32 && Memory.VehicleID.Substring(0, 2) != "32" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar27 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar27 = "" + PCar27.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar27.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar27.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 32: entered when the prefix is not '32'. Since the Builder and
                // Restored strings match index 31's after the prefix, switching between 31 and 32
                // changes the folder, and so the prefab, while the rest of the string stays the
                // same.
                if (randomCar27 == "ASS") { randomCar27 = "ABC"; }
                // Example: 132 with the letters V, A and N gives '132-VAN'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar27;

                // The Turn Key VehicleID and PaintID here differ from index 31's; only Builder and
                // Restored are shared copies.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3220020000146006001000100000075050002905714950400059627421217314512710064440369080563322233340001438";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000000361036103611000001100100000100010001000100000110010000003610361036110000011001000001000100010001000001100100000036103610361100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3220020000145005001000100000075050032501414930000024325215210010010010054440307670602222233310010024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000030202980298100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3220020000200048001000100000075050132905815950200059627421217314512710058850469880503333333328031338";
                    //Part string, Paint --------------------------- 181 characters
                    Memory.PaintID = @"0005029804583810001000100007600011001000021000100010001000001162135638100010001000076000110010000210001000100010000011621356021000100010001000001100100000100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 33 && Memory.VehicleID.Substring(0, 2) != "33" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar28 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar28 = "" + PCar28.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar28.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar28.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 33, a stored '33' prefix skips this case. Any other prefix, such
                // as '32', is destroyed at the top and replaced here.
                if (randomCar28 == "ASS") { randomCar28 = "ABC"; }
                // Example: 33 with the letters T, O and P gives '33-TOP'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar28;

                // Builder and Restored here again repeat index 31's strings after the '33' prefix.
                // Turn Key is this index's own.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3320020000146006001000100000075050002905714950400059627421217314512710064440369080563322233340001438";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000000361036103611000001100100000100010001000100000110010000003610361036110000011001000001000100010001000001100100000036103610361100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3320020000145005001000100000075050032501414930000024325215210010010010054440307670602222233310010024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000030202980298100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3320020000218028501000100000075050132905819950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0005018605253100000396064309100241001000430502051005061000001100100031000003960643091002410010003501290129012910000011001000310000039606430910024100100043027502750275100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 34 && Memory.VehicleID.Substring(0, 2) != "34" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar29 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar29 = "" + PCar29.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar29.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar29.Substring(UnityEngine.Random.Range(0, 26), 1);
                if (randomCar29 == "ASS") { randomCar29 = "ABC"; }
                // Unlike every other case, this plate does not vary: each entry writes the same
                // seven-character text, so reloading car 34 always shows that plate.
                Memory.PlateID = "BAD-BUS";//Special edition uses a fixed plate

                // PartIndex 34 case: entered when the prefix is not '34'. Builder and Restored
                // strings repeat index 31's after the prefix.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3420020000146006001000100000075050002905714950400059627421217314512710064440369080563322233340001438";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000000361036103611000001100100000100010001000100000110010000003610361036110000011001000001000100010001000001100100000036103610361100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3420020000145005001000100000075050032501414930000024325215210010010010054440307670602222233310010024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000030202980298100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3420020000213920001000100000075050132945819950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0523034200030010001000100010000011001000400573056905731000001100100000100010001000100000110010003210001000100010000011001000001000100010001000001100100040057305690573100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 35 && Memory.VehicleID.Substring(0, 2) != "35" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar30 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar30 = "" + PCar30.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar30.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar30.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 35, a prefix such as '53' is not '35', so this case writes car
                // 35's strings. The top check parses 53 and destroys the car too.
                if (randomCar30 == "ASS") { randomCar30 = "ABC"; }
                // Example: 35 with the letters M, A and X gives '35-MAX'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar30;

                // Builder and Restored here match index 31's strings after the '35' prefix. The
                // Turn Key PaintID is specific to this index.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3520020000146006001000100000075050002905714950400059627421217314512710064440369080563322233340001438";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000000361036103611000001100100000100010001000100000110010000003610361036110000011001000001000100010001000001100100000036103610361100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3520020000145005001000100000075050032501414930000024325215210010010010054440307670602222233310010024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000030202980298100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3520020000145040501000100000075050132905820950200059627421217314512710058850469880503333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0005020404474205490549054907901781280562320004038406781000437100074642054905490549079017812805623200040384067810004371000746420549054905490790178128056232028602860286100043710007460";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 36 && Memory.VehicleID.Substring(0, 2) != "36" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar31 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar31 = "" + PCar31.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar31.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar31.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 36: entered for any prefix other than '36'. Up to this point the chain
                // has evaluated 35 earlier tests on this frame, each calling Substring on
                // VehicleID.
                if (randomCar31 == "ASS") { randomCar31 = "ABC"; }
                // Example: 36 with the letters F, O and X gives '36-FOX'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar31;

                // Builder and Restored again follow index 31's strings after the prefix. Turn Key
                // for index 36 is its own pair.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3620020000146006001000100000075050002905714950400059627421217314512710064440369080563322233340001438";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000000361036103611000001100100000100010001000100000110010000003610361036110000011001000001000100010001000001100100000036103610361100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3620020000145005001000100000075050032501414930000024325215210010010010054440307670602222233310010024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000030202980298100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3620020000163040001000100000075050132905816950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000035005250525052506500011001000001000100010001000001100100050052505250525065000110010000010001000100010000011001000000525052505251000001100100000100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 37 && Memory.VehicleID.Substring(0, 2) != "37" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar32 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar32 = "" + PCar32.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar32.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar32.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 37 the case runs once per change of index. After that the stored
                // prefix is '37' and the chain passes over it.
                if (randomCar32 == "ASS") { randomCar32 = "ABC"; }
                // Example: 37 with the letters J, E and T gives '37-JET'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar32;

                // Builder and Restored are copies of index 31's strings with the prefix '37'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3720020000146006001000100000075050002905714950400059627421217314512710064440369080563322233340001438";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000000361036103611000001100100000100010001000100000110010000003610361036110000011001000001000100010001000001100100000036103610361100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3720020000145005001000100000075050032501414930000024325215210010010010054440307670602222233310010024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000030202980298100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3720020000193040051000100000075050132905820950200059627421217314512710058850469880573333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0004023905761200040525088610000011001000270129042009651000001100100012000405250886100000110010002701290420096510000011001000120004052508861000001100100027012904200965100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 38 && Memory.VehicleID.Substring(0, 2) != "38" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar33 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar33 = "" + PCar33.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar33.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar33.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 38 example: VehicleID '37...' parses to 37 at the top and the car is
                // destroyed; here '37' is not '38', so car 38's strings replace car 37's.
                if (randomCar33 == "ASS") { randomCar33 = "ABC"; }
                // Example: 38 with the letters D, O and G gives '38-DOG'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar33;

                // Builder and Restored again repeat index 31's strings after the prefix. The Turn
                // Key PaintID differs.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3820020000146006001000100000075050002905714950400059627421217314512710064440369080563322233340001438";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000000361036103611000001100100000100010001000100000110010000003610361036110000011001000001000100010001000001100100000036103610361100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3820020000145005001000100000075050032501414930000024325215210010010010054440307670602222233310010024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000030202980298100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3820020000160088901000100000075050132975820950100059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0565027200032809250165000007400011000900001000100010001000001100100028092501650000074000110009000010001000100010000011001000280925016500000740001100090000100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 39 && Memory.VehicleID.Substring(0, 2) != "39" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar34 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar34 = "" + PCar34.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar34.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar34.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 39, entered when the prefix is not '39'; this is the last
                // consecutive index whose Builder and Restored strings follow index 31's.
                if (randomCar34 == "ASS") { randomCar34 = "ABC"; }
                // Example: 39 with the letters Y, E and S gives '39-YES'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar34;

                // Builder and Restored here use index 31's strings with the prefix '39'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3920020000146006001000100000075050002905714950400059627421217314512710064440369080563322233340001438";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000000361036103611000001100100000100010001000100000110010000003610361036110000011001000001000100010001000001100100000036103610361100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3920020000145005001000100000075050032501414930000024325215210010010010054440307670602222233310010024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000030202980298100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"3920020000193040001000100000075050132975816950100059627421217314512710058850469880573333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0301006803530804000063053308600011001000001000100010001000001100100008040000630533086000110010000010001000100010000011001000080400006305330860001100100000100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 40 && Memory.VehicleID.Substring(0, 2) != "40" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar35 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar35 = "" + PCar35.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar35.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar35.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 40: entered for any prefix other than '40', including '04', which
                // parses to 4 at the top and is treated as a different car.
                if (randomCar35 == "ASS") { randomCar35 = "ABC"; }
                // Example: 400 with the letters R, U and N gives '400-RUN'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar35;

                // Builder here starts '4000000200'. The Turn Key VehicleID also starts
                // '4000000200', while Restored starts '4020020000'; all keep the '40' prefix.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4000000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4020020000104304301000100000075050032501410830000024325215210010010010054440307670602222233410000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0170017001700010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010000";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4000000200150000001000100000075050132905815250200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500809920608007810000011001000001000100010001000001100100008099206080078100000110010000010001000100010000011001000080992060800781000001100100000100010001000100000110010000";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 41 && Memory.VehicleID.Substring(0, 2) != "41" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar36 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar36 = "" + PCar36.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar36.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar36.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 41, a stored prefix of '41' skips this case. Any other prefix is
                // replaced with car 41's strings.
                if (randomCar36 == "ASS") { randomCar36 = "ABC"; }
                // Example: 41 with the letters E, L and K gives '41-ELK'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar36;

                // Builder here starts '4100000200' and uses the shared Builder PaintID text.
                // Restored and Turn Key start '4120020000'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4100000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4120020000146006001000100000075050032570414230000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030010001000100010000011001000000384038803881000001100100000100010001000100000110010000003840388038810000011001000001000100010001000001100100000038403880388100000110010000";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4120020000160068001000100000075050132975815250100059627421217314512710058850469880503333333630151338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0565027200033208470541000010000011001000000435043504391000001100100032084705410000100000110010000004350435043910000011001000320847054100001000001100100000043504350439100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 42 && Memory.VehicleID.Substring(0, 2) != "42" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar37 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar37 = "" + PCar37.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar37.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar37.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 42 example: VehicleID '24...' parses to 24 at the top, unequal to 42,
                // so the car is destroyed and replaced with car 42.
                if (randomCar37 == "ASS") { randomCar37 = "ABC"; }
                // Example: 42 with the letters A, C and E gives '42-ACE'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar37;

                // The Restored VehicleID here ends with digits that differ from most Restored
                // strings of nearby indexes; the prefix '42' still decides the folder.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4200000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4220020000146006001000100000075050032571414230000024325215210010010010054440307670663322233520000028";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0476032900030010001000100010000011001000000490049004901000001100100000100010001000100000110010000004900490049010000011001000001000100010001000001100100000049004900490100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4220020000203060001000100000075050132975816950100059627421217314512710058850469880503333333620151338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0460029800032704590459046310000011001000270851056900081000064100103227045904590463100000110010002708510569000810000641001032270459045904631000001100100027085105690008100006410010321";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 43 && Memory.VehicleID.Substring(0, 2) != "43" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar38 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar38 = "" + PCar38.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar38.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar38.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 43, entered when the prefix is not '43'. The strings written begin
                // with '43', so the next frame's tests pass.
                if (randomCar38 == "ASS") { randomCar38 = "ABC"; }
                // Example: 43 with the letters O, W and L gives '43-OWL'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar38;

                // The Builder string here starts '4300000200', and the Restored and Turn Key
                // strings start '4320020000'; only their first two characters are read by this
                // class.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4300000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4320020000136006001000100000075050032510413430000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0193019301930010001000100010000000990796000439043904391000000100079500100010001000100000009907960004390439043910000001000795001000100010001000000099079600043904390439100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4320020000213920001000100000075050132945819650100059627421217314512710058850469880503333333640151338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0207020902070010001000100010000011001000120467046704671000001100100000100010001000100000110010001204670467046710000011001000001000100010001000001100100012046704670467100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 44 && Memory.VehicleID.Substring(0, 2) != "44" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar39 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar39 = "" + PCar39.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar39.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar39.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 44: with a stored '44' prefix the car stays. A change to PartIndex
                // alone destroys the car at the top and sends the chain into the matching case.
                if (randomCar39 == "ASS") { randomCar39 = "ABC"; }
                // Example: 44 with the letters B, E and E gives '44-BEE'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar39;

                // Builder for this index starts '4400000200' and uses the shared Builder PaintID
                // text.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4400000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4420020000146006001000100000075050032511414430000024325215210010010010054440307670602222233410000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000034204260010001000100010000000990796000518051805181000000100079500100010001000100000009907960005180518051810000001000795001000100010001000000099079600051805180518100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4420020000147040701000100000075050132915816650200059627421217314512710058850469880573333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940005220525052510000011001000090906044700001000001100100000052205250525100000110010000909060447000010000011001000000522052505251000001100100009090604470000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 45 && Memory.VehicleID.Substring(0, 2) != "45" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar40 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar40 = "" + PCar40.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar40.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar40.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 45, any prefix other than '45' enters this case, for example '54',
                // which also fails the int.Parse test at the top.
                if (randomCar40 == "ASS") { randomCar40 = "ABC"; }
                // Example: 45 with the letters I, C and E gives '45-ICE'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar40;

                // The Turn Key PaintID for this index is its own string and is written only when
                // Condition is exactly Turn Key.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4500000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4520020000143003001000100000075050030500414430000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0431034800030010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4520020000173003001000100000075050132905817850200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0421032400053601450145014506006991901140430541053705411000001100100036014501450145060069911111637105410537054110000011001000360145014501450600699190114043054105370541100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 46 && Memory.VehicleID.Substring(0, 2) != "46" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar41 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar41 = "" + PCar41.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar41.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar41.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 46: entered when the prefix differs. The old car has already been
                // destroyed at the top of this block on the same frame.
                if (randomCar41 == "ASS") { randomCar41 = "ABC"; }
                // Example: 46 with the letters G, A and S gives '46-GAS'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar41;

                // Builder here starts '4600000200'. Restored and Turn Key here start '4620020000'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4600000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4620020000146006001000100000075050030510414430000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030010001000100010000000990796000447045504511000000100079500100010001000100000009907960004470455045110000001000795001000100010001000000099079635030202980298100000010002910";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4620020000160040801000100000075050132975816750200059627421217314512710058850469880573333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030010001000100010000011001000280631010600001000001148099000100010001000100000110010002803450341034110006511480787001000100010001000001100100035029002900290088012409708551";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 47 && Memory.VehicleID.Substring(0, 2) != "47" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                    PCar42 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                    randomCar42 = "" + PCar42.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar42.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar42.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 47 the case writes strings starting '47'. From the next frame on,
                // both this test and the top check hold for car 47.
                if (randomCar42 == "ASS") { randomCar42 = "ABC"; }
                // Example: 47 with the letters L, A and B gives '47-LAB'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar42;

                // The Restored PaintID here differs from the Builder paint; the Builder one is the
                // shared text of the low-index Builder cases.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4700000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4720020000115005001000100000075050030500411630000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000030010001000100010000000990796000259026302671000000100079500100010001000100000009907960002590263026710000001000795001000100010001000000099079600025902630267100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4720020000160040001000100000075050132975820550200059627421217314512710058850469880573333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000031209920639002010000011001000001000100010001000001100100012099206390020100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 48 && Memory.VehicleID.Substring(0, 2) != "48" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar43 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar43 = "" + PCar43.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar43.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar43.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 48 example: VehicleID '47...' parses to 47 at the top and is
                // destroyed; this case then writes '48' strings.
                if (randomCar43 == "ASS") { randomCar43 = "ABC"; }
                // Example: 48 with the letters T, O and W gives '48-TOW'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar43;

                // Builder here starts '4800000200', and the Restored and Turn Key strings start
                // '4820020000'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4800000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4820020000146006001000100000075050030510414430000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0397005500000010001000100010000000990796000412041204121000000100079500100010001000100000009907960004120412041210000001000795001000100010001000000099079600041204120412100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4820020000173040001000100000075050132915819450200059627421217314512710058850469880573333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0478011000031910001000100010000011000856050804082700041000000120104319100010001000100000110008560509100867000010000001200936191000100010001000001100085605099608080086100000011909560";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 49 && Memory.VehicleID.Substring(0, 2) != "49" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                    PCar44 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                    randomCar44 = "" + PCar44.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar44.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar44.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 49, any other prefix enters this case. Both the Builder and the
                // Turn Key VehicleIDs written here start '4900000200'.
                if (randomCar44 == "ASS") { randomCar44 = "ABC"; }
                // Example: 49 with the letters R, A and M gives '49-RAM'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar44;

                // Restored here starts '4920020000'. Whichever condition is picked, the prefab
                // comes from folder '49'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4900000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4920020000145005001000100000075050030500414430000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600049004900490100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"4900000200150000001000100000075050132915815250200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0549004700005410001000100010000011001000001000100010001000001100100054100010001000100000110010000010001000100010000011001000541000100010001000001100100000100010001000100000110010000";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 50 && Memory.VehicleID.Substring(0, 2) != "50" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                    PCar45 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                    randomCar45 = "" + PCar45.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar45.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar45.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 50: entered when the prefix is not '50', for example '05', which
                // int.Parse reads as 5 at the top.
                if (randomCar45 == "ASS") { randomCar45 = "ABC"; }
                // Example: 500 with the letters H, U and B gives '500-HUB'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar45;

                // Builder here uses the shared Builder PaintID text. Restored and Turn Key start
                // '5020020000'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5000000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5020020000110000001000100000075050030500411630000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000029504290010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5020020000213840001000100000075050132905816950100059627421217314512710058850469880503333333620151338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404940209490953096110000011001000001000100010001000001100100002094909530961100000110010000010001000100010000011001000020949095309611000001100100000100010001000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 51 && Memory.VehicleID.Substring(0, 2) != "51" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar46 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar46 = "" + PCar46.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar46.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar46.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 51 the case is entered only while the stored prefix differs from
                // '51'.
                if (randomCar46 == "ASS") { randomCar46 = "ABC"; }
                // Example: 51 with the letters A, R and C gives '51-ARC'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar46;

                // Builder here starts '5100000200'. The Turn Key PaintID is specific to this
                // index.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5100000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5120020000146006001000100000075050030511414930000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0429027700000010001000100010000000990796000361036103611000000100079500100010001000100000009907960003610361036110000001000795001000100010001000000099079600036103610361100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5120020000216840601000100000075050132915816950200059627421217314512710058850469880573333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0455027200000508470847085110000011001165000365036903651000001100100005084708470851100000110011650003650369036510000011001000050847084708511000001100116500036503690365100000110010000";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 52 && Memory.VehicleID.Substring(0, 2) != "52" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar47 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar47 = "" + PCar47.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar47.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar47.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 52 example: VehicleID '25...' parses to 25 at the top, unequal to 52,
                // so the car is destroyed and this case writes car 52's strings.
                if (randomCar47 == "ASS") { randomCar47 = "ABC"; }
                // Example: 52 with the letters K, E and G gives '52-KEG'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar47;

                // The Builder PaintID here differs from the low-index Builder paint text. Cases 52
                // to 59 share this Builder paint text instead, each as its own copy of the
                // literal.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5220020000000000001000100000075050002000900900000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5220020000146006001000100000075050032511614930000024325215210010010010054440307670663322233520000028";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0468034800000010001000100010000000990796000337033303371000000100079500100010001000100000009907960003370333033710000001000795001000100010001000000099079600033703330337100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5220020000194040001000100000075050132915816950200059627421217314512710058850469880573333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0486041600001907610761076110700011001000001000100010001000001100100019076107610761107000110010003502390243024310000011001000001000100010001000001100100028034903450345100077210000230";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 53 && Memory.VehicleID.Substring(0, 2) != "53" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar48 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar48 = "" + PCar48.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar48.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar48.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 53, entered when the prefix is not '53'. The Builder and Turn Key
                // VehicleIDs here start '5300000200', and Restored starts '5320020000'.
                if (randomCar48 == "ASS") { randomCar48 = "ABC"; }
                // Example: 53 with the letters S, U and N gives '53-SUN'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar48;

                // The Builder and Restored strings of cases 53 to 59 match one another after the
                // two-character prefix, so among those cars only Turn Key writes strings that
                // differ beyond the prefix.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5300000200220000001000100099075050000000000900000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5320020000220030001000100000075050030511516930000024325215210010010010054440307670663322233520000027";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5300000200220000001000100000075050132915815950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0004038401023102510859000405002631000804001000100010001000001100100031025108590004050026310008040010001000100010000011001000310251085900040500263100080400100010001000100000110010000";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 54 && Memory.VehicleID.Substring(0, 2) != "54" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar49 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar49 = "" + PCar49.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar49.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar49.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 54: a stored '54' prefix skips this case. Any other prefix is
                // destroyed at the top and replaced here.
                if (randomCar49 == "ASS") { randomCar49 = "ABC"; }
                // Example: 54 with the letters M, U and D gives '54-MUD'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar49;

                // Builder and Restored here repeat index 53's strings with the prefix '54'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5400000200220000001000100099075050000000000900000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5420020000220030001000100000075050030511516930000024325215210010010010054440307670663322233520000027";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5400000200220000001000100000075050132915815950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0591014100000610001000100010000011460822001000100010001000001100100006100010001000100000114608170010001000100010000011001000061000100010001000001100100000100010001000100000110010000";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 55 && Memory.VehicleID.Substring(0, 2) != "55" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                    PCar50 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                    randomCar50 = "" + PCar50.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar50.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar50.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 55, entered when the prefix is not '55'. Since 55 reads the same
                // in both digit orders, only a different number can trigger this case.
                if (randomCar50 == "ASS") { randomCar50 = "ABC"; }
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar50;

                // Builder and Restored here repeat index 53's strings after the '55' prefix. The
                // Turn Key PaintID is this index's own.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5500000200220000001000100099075050000000000900000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5520020000220030001000100000075050030511516930000024325215210010010010054440307670663322233520000027";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5500000200220000001000100000075050132915815950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0004023905766610001000100010000011001000120157051009650500564115106266100010001000100000110010001201570510096505005641151062661000100010001000001100100012015705100965050056411510620";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 56 && Memory.VehicleID.Substring(0, 2) != "56" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                    PCar51 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                    randomCar51 = "" + PCar51.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar51.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar51.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 56 example: VehicleID '65...' parses to 65 at the top and is
                // destroyed; '65' is not '56', so this case writes car 56's strings.
                if (randomCar51 == "ASS") { randomCar51 = "ABC"; }
                // Example: 56 with the letters O, A and K gives '56-OAK'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar51;

                // Builder and Restored here repeat index 53's strings with the prefix '56'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5600000200220000001000100099075050000000000900000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5620020000220030001000100000075050030511516930000024325215210010010010054440307670663322233520000027";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5600000200220000001000100000075050132915815950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0012062700003500310388000810000011001000690004047100161000001100100035003103880008100000110010006900040471001610000011001000350031038800081000001100100069000404710016100000110010000";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 57 && Memory.VehicleID.Substring(0, 2) != "57" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar52 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar52 = "" + PCar52.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar52.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar52.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 57, any stored prefix but '57' enters this case. Once the strings
                // are written, the chain passes over it on later frames.
                if (randomCar52 == "ASS") { randomCar52 = "ABC"; }
                // Example: 57 with the letters P, E and N gives '57-PEN'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar52;

                // Builder and Restored here match index 53's strings after the '57' prefix.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5700000200220000001000100099075050000000000900000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5720020000220030001000100000075050030511516930000024325215210010010010054440307670663322233520000027";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5700000200220000001000100000075050132915815950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0251100008986700980722093710002841001000080071072909411000001100100067009807220937100028410010000800710729094110000011001000670098072209371000284100100008007107290941100000110010000";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 58 && Memory.VehicleID.Substring(0, 2) != "58" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar53 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar53 = "" + PCar53.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar53.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar53.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 58: entered when the prefix differs. The Turn Key VehicleID here
                // starts '5820020000', unlike the '5X00000200' Turn Key starts of the neighbouring
                // cases; the prefix '58' is what counts.
                if (randomCar53 == "ASS") { randomCar53 = "ABC"; }
                // Example: 58 with the letters W, E and B gives '58-WEB'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar53;

                // Builder and Restored here again follow index 53's strings after the prefix.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5800000200220000001000100099075050000000000900000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5820020000220030001000100000075050030511516930000024325215210010010010054440307670663322233520000027";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5820020000220000001000100000075050042915815950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0207020902090010001000100010000011001000460502051005020890044100100000100010001000100000110010004605020510050208900441001000001000100010001000001100100046050205100502089004410010000";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 59 && Memory.VehicleID.Substring(0, 2) != "59" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                PCar54 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar54 = "" + PCar54.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar54.Substring(UnityEngine.Random.Range(0, 26), 1) + PCar54.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 59, entered when the prefix is not '59'. This is the last case
                // whose Builder and Restored strings follow index 53's.
                if (randomCar54 == "ASS") { randomCar54 = "ABC"; }
                // Example: 59 with the letters N, E and T gives '59-NET'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar54;

                // Builder and Restored here use index 53's strings with the prefix '59'. Turn Key
                // is this index's own pair.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5900000200220000001000100099075050000000000900000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5920020000220030001000100000075050030511516930000024325215210010010010054440307670663322233520000027";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"5900000200220000001000100000075050132915815950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0546011803353106470086038010004541001000310639012904201000001100100031064700860380100045410010003106390129042010000011001000310647008603801000454100100031063901290420100000110010000";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 60 && Memory.VehicleID.Substring(0, 2) != "60" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                QCar55 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomCar55 = "" + QCar55.Substring(UnityEngine.Random.Range(0, 26), 1) + QCar55.Substring(UnityEngine.Random.Range(0, 26), 1) + QCar55.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 60 example: VehicleID '06...' parses to 6 at the top and is destroyed;
                // this case writes '60' strings.
                if (randomCar55 == "ASS") { randomCar55 = "ABC"; }
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomCar55;

                // Builder here starts '6000000200' and uses the shared low-index Builder PaintID
                // text. Restored and Turn Key start '6020020000'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6000000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6020020000146006001000100000075050030510414530000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0319013604030010001000100010000000990796000384038003801000000100079500100010001000100000009907960003840380038010000001000795001000100010001000000099079600038403800380100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6020020000203040001000100000075050132915820950200059627421217314512710058850469880573333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0272003902930002510694000410000011001000470424042004241000001100100000025106940004100000110010003502240224022410000011001000000251069400041000001100100047042404200424100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 61 && Memory.VehicleID.Substring(0, 2) != "61" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Qcar56 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar56 = "" + Qcar56.Substring(UnityEngine.Random.Range(0, 26), 1) + Qcar56.Substring(UnityEngine.Random.Range(0, 26), 1) + Qcar56.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 61, entered when the prefix is not '61'. Sixty earlier tests have
                // been evaluated on this frame before this one.
                if (randomcar56 == "ASS") { randomcar56 = "ABC"; }
                // Example: 61 with the letters I, V and Y gives '61-IVY'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar56;

                // Builder here starts '6100000200'. The Restored and Turn Key PaintIDs are
                // different strings, so the condition changes paint as well as parts.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6100000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6120020000104304301000100000075050030500410230000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0484029500000010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6120020000173000001000100000075050132905816950200059627421217314512710058850469880503333333324041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0392034000000504670408000010000011001000370463045904631000001100100000046704080000100000110010003502980294029810000011000935050467040800001000001100100037046304590463100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 62 && Memory.VehicleID.Substring(0, 2) != "62" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Qcar57 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar57 = "" + Qcar57.Substring(UnityEngine.Random.Range(0, 26), 1) + Qcar57.Substring(UnityEngine.Random.Range(0, 26), 1) + Qcar57.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 62: a stored '62' prefix skips this case; any other prefix is
                // destroyed at the top and replaced here.
                if (randomcar57 == "ASS") { randomcar57 = "ABC"; }
                // Example: 62 with the letters E, B and B gives '62-EBB'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar57;

                // Builder here starts '6200000200' and uses the shared low-index Builder paint
                // text.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6200000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6220020000130000001000100000075050032500413930000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0008034201650010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600100010001000100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6220020000176040601000100000075050132905819950100059627421217314512710058850469880503333333630151338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0120036600000500860592000010000011001000000467046304631000001100100005008605920000100000110010000004670463046310000011001000050086059200001000001100100000046704630463100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 63 && Memory.VehicleID.Substring(0, 2) != "63" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Qcar58 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar58 = "" + Qcar58.Substring(UnityEngine.Random.Range(0, 26), 1) + Qcar58.Substring(UnityEngine.Random.Range(0, 26), 1) + Qcar58.Substring(UnityEngine.Random.Range(0, 26), 1);
                // For PartIndex 63, entered when the prefix is not '63'. The Turn Key VehicleID
                // starts '6317524400', a different start from the Builder and Restored strings,
                // but with the same '63' prefix.
                if (randomcar58 == "ASS") { randomcar58 = "ABC"; }
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar58;

                // Builder here starts '6300000200'. Restored starts '6320020000'.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6300000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6320020000104604601000100000075050032500410930000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0044027200030010001000100010000000990796000302030203021000000100079500100010001000100000009907960003020302030210000001000795001000100010001000000099079600030203020302100000010007951";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6317524400213940901000100000075050132905821950200059627421217314512710058850469880573333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0120036600000010001000100010000011001000280086038800001020001097114300100010001000100000110010002800860388000007700000681061001000100010001000001100100028008603880000102000109711431";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 64 && Memory.VehicleID.Substring(0, 2) != "64" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Qcar59 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar59 = "" + Qcar59.Substring(UnityEngine.Random.Range(0, 26), 1) + Qcar59.Substring(UnityEngine.Random.Range(0, 26), 1) + Qcar59.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 64 example: VehicleID '46...' parses to 46 at the top and is
                // destroyed; '46' is not '64', so this case writes car 64's strings.
                if (randomcar59 == "ASS") { randomcar59 = "ABC"; }
                // Example: 64 with the letters O, D and D gives '64-ODD'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar59;

                // Builder and Restored here repeat index 31's strings after the '64' prefix. Turn
                // Key is specific to this index.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6420020000146006001000100000075050002905714950400059627421217314512710064440369080563322233340001438";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501250010001000100010000011001000000361036103611000001100100000100010001000100000110010000003610361036110000011001000001000100010001000001100100000036103610361100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6420020000145005001000100000075050032501414930000024325215210010010010054440307670602222233310010024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0150015001500010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000030202980298100000110010001";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6420020000210040001000100000075050132915820950100059627421217314512710058850469880573333333328031338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0141040800001200080984003510000011001000050235099200161000000162088912000809840035100000110010000010001000100010000011001000120290051400041000389087025800073305920000100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 65 && Memory.VehicleID.Substring(0, 2) != "65" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Ycar60 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar60 = "" + Ycar60.Substring(UnityEngine.Random.Range(0, 26), 1) + Ycar60.Substring(UnityEngine.Random.Range(0, 26), 1) + Ycar60.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Case 65 writes one fixed VehicleID and PaintID whatever Condition holds.
                // Builder, Restored and Turn Key therefore all load the same setup for this index,
                // and only the plate differs between entries.
                if (randomcar60 == "ASS") { randomcar60 = "ABC"; }
                // Example: 65 with the letters V, O and W gives '65-VOW'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar60;

                //No improvement setup, not altered
                Memory.VehicleID = @"6517713404194944401000100000075050042911816950100059621115414112810808863880799882603332333428041338";

                // PaintID is written alongside VehicleID, so the paint always belongs to the same
                // fixed setup as the parts.
                Memory.PaintID = @"0293019300007210001000100010000011001000721000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010002";
                // ConditionOld is still recorded here, just as in the three-way cases.
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 66 && Memory.VehicleID.Substring(0, 2) != "66" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Xcar61 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar61 = "" + Xcar61.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar61.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar61.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Case 66 likewise ignores Condition and writes one fixed pair. It is entered when
                // PartIndex is 66 and the prefix is anything else.
                if (randomcar61 == "ASS") { randomcar61 = "ABC"; }
                // Example: 66 with the letters G, U and M gives '66-GUM'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar61;

                //No improvement setup, not altered
                Memory.VehicleID = @"6616217400000010001000100000075050132970800930100089627421217314513010857780799892403333333218091438";

                // This fixed PaintID is written on every entry to case 66, replacing any paint the
                // previous car had.
                Memory.PaintID = @"0600003500007410001000100010000011001000741000100010001000001100100071100010001000100000110010007110001000100010000011001000711000100010001000001100100071100010001000100000110010000";
                // Recording Condition here keeps ConditionOld current for every case.
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 67 && Memory.VehicleID.Substring(0, 2) != "67" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                    Xcar62 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                    randomcar62 = "" + Xcar62.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar62.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar62.Substring(UnityEngine.Random.Range(0, 26), 1);
                // PartIndex 67 returns to the three-way Condition choice after the two fixed cases
                // before it. It is entered when the prefix is not '67'.
                if (randomcar62 == "ASS") { randomcar62 = "ABC"; }
                // Example: 67 with the letters J, A and M gives '67-JAM'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar62;

                // Builder here starts '6700000200'. The Turn Key VehicleID starts '6717524400',
                // and all three keep the '67' prefix.
                if (MainMenu.Condition == "Builder")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6700000200000000001000100099075050000000000000000000325215210010010010000015155050000000000000000000";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
                }
                else if (MainMenu.Condition == "Restored")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6720020000104504501000100000075050030500410430000024325215210010010010054440307670602222233210000024";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0003027703580010001000100010000000990796001000100010001000000100079500100010001000100000009907960010001000100010000001000795001000100010001000000099079600045904510451100000010007950";
                }
                else if (MainMenu.Condition == "Turn Key")
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6717524400175040501000100000075050132905819950200059627421217314512710058850469880503333333328041338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0000031404943400040408058010000011001000350008043506241000001100100034000404080580100000110010003500080435062410000011001000340004040805801000001100100035043904390439100000110010001";
                }
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 68 && Memory.VehicleID.Substring(0, 2) != "68" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Xcar63 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar63 = "" + Xcar63.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar63.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar63.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Case 68 writes one fixed pair regardless of Condition. It is entered when the
                // prefix is not '68'.
                if (randomcar63 == "ASS") { randomcar63 = "ABC"; }
                // Example: 68 with the letters H, E and X gives '68-HEX'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar63;

                // This VehicleID starts '68', which both ends this case's prefix test and makes
                // the top int.Parse check find 68 = 68 on the next frame.
                Memory.VehicleID = @"6817316300180090001000100000075050042900818530300089627421217314513011056680799892403333333230161438";

                // The fixed PaintID is replaced in full on each entry, like VehicleID above.
                Memory.PaintID = @"0575033500007510001000100010000011001000751000100010001000001100100071100010001000100000110010007110001000100010000011001000711000100010001000001100100071100010001000100000110010003";
                // ConditionOld is updated as in the other cases.
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 69 && Memory.VehicleID.Substring(0, 2) != "69" || MainMenu.PartIndex != MainMenu.PartIndexOld)
            {
                //Create random plate-------------------------------------
                string
                Xcar64 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar64 = "" + Xcar64.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar64.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar64.Substring(UnityEngine.Random.Range(0, 26), 1);
                // This test swaps the Condition clause for MainMenu.PartIndex !=
                // MainMenu.PartIndexOld. Since && binds first, a change of MainMenu.PartIndex
                // enters this case whenever no earlier case matched, whatever Memory.PartIndex is.
                // Example: Memory.PartIndex 70, VehicleID '70...', MainMenu.PartIndex changed from
                // 0 to 1: '69' strings are written this frame, then the top check sees 69 ≠ 70,
                // destroys the car, and case 70 writes its own strings on the next frame.
                if (randomcar64 == "ASS") { randomcar64 = "ABC"; }
                // Example: 69 with the letters S, K and Y gives '69-SKY'. As elsewhere, the plate
                // is drawn before the setup is chosen.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar64;

                // The choice here depends on MainMenu.PartIndex being 0 or not, not on Condition.
                // Both VehicleIDs start '69' and both PaintIDs are the same text. When
                // Memory.PartIndex is already 69, the prefix does not change, so the top check
                // does not destroy the car and the existing instance is kept.
                if (MainMenu.PartIndex == 0)
                {
                    //Vehicle part string, parts of improvement
                    Memory.VehicleID = @"6918015000168014801000100000075050032971816940200099621115414112810909663880799892473333333338091338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0136013601368005410541054110000011001000001000100010001000001100100000054105410541100000110010007110001000100010000011001000000541054105411000001100100071100010001000100000110010003";
                }
                else
                {
                   // Any non-zero MainMenu.PartIndex takes this string. It shares the first
                   // characters with the zero case, so the same Resources folder '69' is used
                   // either way.
                   Memory.VehicleID = @"6918015000168014801000100000075050032971816940700099621115414112810909663880799892403333333630161338";
                    //Part string, Paint -------------------------- 181 characters
                    Memory.PaintID = @"0136013601368005410541054110000011001000001000100010001000001100100000054105410541100000110010007110001000100010000011001000000541054105411000001100100071100010001000100000110010003";
                }
                // Recording MainMenu.PartIndex here ends the change clause of this test. Without
                // it, this case would rewrite the strings and draw a new plate on every frame.
                MainMenu.PartIndexOld = MainMenu.PartIndex;
            }
            else if (Memory.PartIndex == 70 && Memory.VehicleID.Substring(0, 2) != "70" || MainMenu.PartIndex != MainMenu.PartIndexOld)
            {
                //Create random plate-------------------------------------
                string
                Xcar65 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar65 = "" + Xcar65.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar65.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar65.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Case 70 writes one fixed pair. It is entered when PartIndex is 70 and the prefix
                // differs, and like case 69 it tracks MainMenu.PartIndex rather than Condition.
                if (randomcar65 == "ASS") { randomcar65 = "ABC"; }
                // Example: 70 with the letters L, O and G gives '70-LOG'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar65;

                // The '70' prefix written here makes both this test and the top check pass on the
                // next frame for Memory.PartIndex 70.
                Memory.VehicleID = @"7017916300173013001000100000075050032911817930200059628622018216514311858880789896293333333630191338";
                // This fixed PaintID is written on each entry, so car 70 always starts from the
                // same paint.
                Memory.PaintID = @"0455006800008000750075007510000011001000001000100010001000001100100000007500750075100000110010007110001000100010000011001000000075007500751000001100100071100010001000100000110010003";
                // PartIndexOld is updated here rather than ConditionOld, in step with the
                // MainMenu.PartIndex clause of this test.
                MainMenu.PartIndexOld = MainMenu.PartIndex;
            }
            else if (Memory.PartIndex == 71 && Memory.VehicleID.Substring(0, 2) != "71" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                WDSBCG72BDESessionS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar66 = "" + WDSBCG72BDESessionS.Substring(UnityEngine.Random.Range(0, 26), 1) + WDSBCG72BDESessionS.Substring(UnityEngine.Random.Range(0, 26), 1) + WDSBCG72BDESessionS.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Case 71 writes one fixed pair regardless of Condition. It is entered when
                // PartIndex is 71 and the prefix differs.
                if (randomcar66 == "ASS") { randomcar66 = "ABC"; }
                // Example: 71 with the letters D, E and W gives '71-DEW'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar66;

                // The VehicleID starts '71'. Read by the prefab loader further down, that gives
                // the paths '71/BaseLow' or '71/BaseLowReal'.
                Memory.VehicleID = @"7118020000203020001000100000075050032974820940300059628622018216514311858880789892203333333630191338";
                // The fixed PaintID is written together with VehicleID on each entry.
                Memory.PaintID = @"0000025604290010001000100010000011001000001000100010001000001100100000100010001000100000110010000010001000100010000011001000001000100010001000001100100000100010001000100000110010003";
                // ConditionOld is updated as in the Condition-driven cases.
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 72 && Memory.VehicleID.Substring(0, 2) != "72" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Xcar66 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar66 = "" + Xcar66.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar66.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar66.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Case 72 writes one fixed pair whatever Condition holds. It is entered for
                // PartIndex 72 when the prefix differs.
                if (randomcar66 == "ASS") { randomcar66 = "ABC"; }
                // Example: 72 with the letters F, L and Y gives '72-FLY'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar66;

                // Starting with '72', this string ends both the prefix test here and the top
                // int.Parse test from the next frame.
                Memory.VehicleID = @"7217515000210038801000100000075050032971821940300059627421217314512710256780799892503333333640191338";
                // This PaintID is a fixed string for car 72, written on every entry.
                Memory.PaintID = @"0149014901520010001000100010000001030976001000100010001000001100100000100010001000100000010309760010001000100010000011001000001000100010001000000103097600100010001000100000110010003";
                // ConditionOld is updated as in the other fixed cases.
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 73 && Memory.VehicleID.Substring(0, 2) != "73" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Xcar67 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar67 = "" + Xcar67.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar67.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar67.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Case 73 writes one fixed pair. It is entered when PartIndex is 73 and the prefix
                // is not '73', e.g. '37', which the top check parses as 37 and destroys.
                if (randomcar67 == "ASS") { randomcar67 = "ABC"; }
                // Example: 73 with the letters B, O and X gives '73-BOX'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar67;

                // This fixed VehicleID starts '73'.
                Memory.VehicleID = @"7316515600198331801000100000075050032942819950300059627421217314512710463880799892503333333630191338";

                // This fixed PaintID replaces any paint the previous car had.
                Memory.PaintID = @"0141014401410010001000100010000001030976001000100010001000001100100000100010001000100000010309760010001000100010000011001000001000100010001000001100100028041204120412190058605000113";
                // ConditionOld is updated here too.
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 74 && Memory.VehicleID.Substring(0, 2) != "74" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Xcar68 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar68 = "" + Xcar68.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar68.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar68.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Case 74 writes one fixed pair regardless of Condition. It is entered for
                // PartIndex 74 when the prefix differs.
                if (randomcar68 == "ASS") { randomcar68 = "ABC"; }
                // Example: 74 with the letters C, U and P gives '74-CUP'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar68;

                // This fixed VehicleID starts '74', selecting folder '74' for the prefab.
                Memory.VehicleID = @"7417315100209020801000100000075050032970816350200059627421217314512710863880559892403333333638081338";

                // This fixed PaintID is written on every entry to case 74.
                Memory.PaintID = @"0557009200007710001000100010000001030976771000100010001000001100100000100010001000100000010309760010001000100010000011001000001000100010001000000103097600100010001000100000110010000";
                // ConditionOld is recorded as in the other fixed cases.
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 75 && Memory.VehicleID.Substring(0, 2) != "75" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Xcar69 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar69 = "" + Xcar69.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar69.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar69.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Case 75 writes one fixed pair. It is entered when PartIndex is 75 and the stored
                // prefix is anything else, such as '57'.
                if (randomcar69 == "ASS") { randomcar69 = "ABC"; }
                // Example: 75 with the letters R, A and Y gives '75-RAY'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar69;

                // This fixed VehicleID starts '75'.
                Memory.VehicleID = @"7517524400219339901000100000075050032971816940200059627421217314512710058850469880503333333328041338";

                // This PaintID is fixed for car 75 and replaces the previous paint on entry.
                Memory.PaintID = @"0596016205238100310043004310000001030976001000100010001000001100100000003100430043100000010309760010001000100010000011001000000031004300431000000103097600100010001000100000110010001";
                // ConditionOld is updated here too.
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 76 && Memory.VehicleID.Substring(0, 2) != "76" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Xcar70 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar70 = "" + Xcar70.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar70.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar70.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Case 76 writes one fixed pair regardless of Condition. It is entered for
                // PartIndex 76 when the prefix differs.
                if (randomcar70 == "ASS") { randomcar70 = "ABC"; }
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar70;

                // This fixed VehicleID starts '76', so the prefab folder is '76'.
                Memory.VehicleID = @"7617615900210290301000100000075050032940821630200059627421217314512710456280789892503333333630161438";
                // This fixed PaintID is written together with VehicleID.
                Memory.PaintID = @"0620047801020010001000100010000011001000001000100010001000001100100000100010001000100000110010007110001000100010000011001000001000100010001000001100100071100010001000100000110010001";
                // ConditionOld is updated as in the other cases.
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            else if (Memory.PartIndex == 77 && Memory.VehicleID.Substring(0, 2) != "77" || (MainMenu.Condition != MainMenu.ConditionOld))
            {
                //Create random plate-------------------------------------
                string
                Xcar71 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                randomcar71 = "" + Xcar71.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar71.Substring(UnityEngine.Random.Range(0, 26), 1) + Xcar71.Substring(UnityEngine.Random.Range(0, 26), 1);
                // Case 77 is the last in the chain. For PartIndex 77 with a matching prefix, all
                // seventy-seven tests are evaluated on every frame before falling through, each
                // calling Substring on VehicleID. A PartIndex with no case of its own leaves
                // VehicleID unrewritten, and the destroy at the top repeats on each frame while
                // its prefix differs.
                if (randomcar71 == "ASS") { randomcar71 = "ABC"; }
                // Example: 77 with the letters A, L and E gives '77-ALE'.
                Memory.PlateID = UnityEngine.Random.Range(10, 999) + "-" + randomcar71;

                // This fixed VehicleID starts '77'.
                Memory.VehicleID = @"7717215400208219001000100000075050032971816950000059627421217314512710058850469880503333333628081338";
                // This fixed PaintID is written on every entry to case 77.
                Memory.PaintID = @"0366036603630010001000100010000001030976130647062000001000001100100000100010001000100000010309761306470620000010000011001000001000100010001000000103097613064706200000100000110010001";
                // ConditionOld is updated here as well, like the other cases.
                MainMenu.ConditionOld = MainMenu.Condition;
            }
            // Read after the chain, so a car built on this frame uses the prefix just written
            // rather than the one the frame began with. Substring throws if VehicleID has fewer
            // than two characters, and this read happens before the length padding below.
            var _currentCar = Memory.VehicleID.Substring(0, 2);
                // Unity's overloaded boolean test treats a destroyed object as false. This builds
                // a car both when none was ever made and on the frame after a Destroy has
                // completed. While Car exists nothing here runs, so the instance is not re-created
                // on every frame.
                if (!Car)//Create the car meshes
                {
                    // HasCustomPaint's result is compared with zero: 0 selects the BaseLow prefab
                    // and any other value BaseLowReal. Both come from the folder named by the
                    // prefix, e.g. '07/BaseLow'.
                    if (Memory.HasCustomPaint() == 0)//Default paint
                    {
                        // Resources.Load returns null when no asset exists at that path, and
                        // Instantiate then throws. In that case Car stays empty, and the attempt
                        // is made again on the next frame.
                        Car = Instantiate(Resources.Load(_currentCar + "/BaseLow"), Spawn.transform.position, Spawn.transform.rotation) as GameObject;
                    }
                    else//Custom paint
                    {
                        // BaseLowReal is placed at Spawn exactly like BaseLow, so switching
                        // between the two prefabs does not move the car.
                        Car = Instantiate(Resources.Load(_currentCar + "/BaseLowReal"), Spawn.transform.position, Spawn.transform.rotation) as GameObject;
                    }
                    // Naming the instance Car replaces the name Unity gives instantiated objects,
                    // which ends in '(Clone)', e.g. 'BaseLow(Clone)'. The object then has a fixed
                    // name in the hierarchy.
                    Car.name = "Car";
                }

            //SAFETY---------------- Filling to prevent console errors if data is deleted incorrectly in editor or by players
            //Part string has 100 characters currently, fill empty space
            if (Memory.VehicleID.Length < 100) { Memory.VehicleID = Memory.VehicleID.Substring(0, 2) + "00000200000000001000100099075050000000010000000000325215210010010010000015155050000000000000000000"; }

            // The VehicleID check above keeps only the first two characters and appends a fixed
            // tail, so the car folder is unchanged while the rest is reset. The inventory string
            // is replaced whole rather than padded, and only its length is tested, so a null
            // string throws on Length. The PaintID check below resets a short paint string and
            // raises RepaintCar so the default paint gets applied.
            if (Memory.VehiclePartsInventory.Length < 100) { Memory.VehiclePartsInventory = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000"; }

            //Paint string full length
            if (Memory.PaintID.Length < 181) { Memory.PaintID = "0220022402240010001000100010000011001000520875087808751000001100100000100010001000100000110010005208750878087510000011001000001000100010001000001100100052087508780875100000110010000"; Memory.RepaintCar = true; }
        }
        else if (Memory.GameScreen.Contains("Garage") && Memory.GameScreen != "GarageAllCars" && Memory.GameScreen != "GarageNewCarMenu" && Memory.GameScreen != "GarageNewCarModern" && Memory.GameScreen != "GarageNewCarTrucks" && Memory.GameScreen != "GarageNewCarRealRacers" && Memory.GameScreen != "GarageNewCarHotRods" && Memory.GameScreen != "GarageNewCarMuscleCars" && Memory.GameScreen != "GarageNewCarImports" && Memory.GameScreen != "GarageNewCarClassics" && Memory.GameScreen != "GarageNewCarProModified" && Memory.GameScreen != "GarageNewCarFuelAltereds" && Memory.GameScreen != "GarageNewCarAll")
        {
            // Only screens whose name contains GarageMyCar but not GarageMyCars reach this branch.
            // Every other name containing Garage is taken by the 3D garage branch above, and
            // GarageMyCars by the result-screen check. No part strings are rewritten here; the
            // stored prefix picks the prefab.
            if (!Car)//Create the car meshes
            {
                // The prefab choice follows the same zero test on HasCustomPaint as in the 3D
                // garage branch, so a car built here matches one built there for the same data.
                if (Memory.HasCustomPaint() == 0)//Default paint
                {
                    // The prefix is read inline at this point rather than stored first. Its value
                    // is the same either way, since nothing in this branch changes VehicleID
                    // before the build.
                    Car = Instantiate(Resources.Load(Memory.VehicleID.Substring(0, 2) + "/BaseLow"), Spawn.transform.position, Spawn.transform.rotation) as GameObject;
                }
                else//Custom paint
                {
                    // Custom paint loads BaseLowReal from the same folder, at the same Spawn
                    // position and rotation.
                    Car = Instantiate(Resources.Load(Memory.VehicleID.Substring(0, 2) + "/BaseLowReal"), Spawn.transform.position, Spawn.transform.rotation) as GameObject;
                }
                // Giving the instance a fixed name keeps it identical to a car built in the 3D
                // garage branch.
                Car.name = "Car";
            }

            //SAFETY---------------- Filling to prevent console errors if data is deleted incorrectly in editor or by players
            //Part string has 100 characters currently, fill empty space
            if (Memory.VehicleID.Length < 100) { Memory.VehicleID = Memory.VehicleID.Substring(0, 2) + "00000200000000001000100099075050000000010000000000325215210010010010000015155050000000000000000000"; }

            // The car above is built before VehicleID is padded. Padding keeps the first two
            // characters, though, so the prefab folder the car came from still matches the stored
            // prefix afterwards.
            if (Memory.VehiclePartsInventory.Length < 100) { Memory.VehiclePartsInventory = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000"; }

            //Paint string full length
            if (Memory.PaintID.Length < 181) { Memory.PaintID = "0220022402240010001000100010000011001000520875087808751000001100100000100010001000100000110010005208750878087510000011001000001000100010001000001100100052087508780875100000110010000"; Memory.RepaintCar = true; }
        }
        else if (Memory.GameScreen.Contains("Paint") && Memory.GameScreen != "GarageAllCars" && Memory.GameScreen != "GarageNewCarMenu" && Memory.GameScreen != "GarageNewCarModern" && Memory.GameScreen != "GarageNewCarTrucks" && Memory.GameScreen != "GarageNewCarRealRacers" && Memory.GameScreen != "GarageNewCarHotRods" && Memory.GameScreen != "GarageNewCarMuscleCars" && Memory.GameScreen != "GarageNewCarImports" && Memory.GameScreen != "GarageNewCarClassics" && Memory.GameScreen != "GarageNewCarProModified" && Memory.GameScreen != "GarageNewCarFuelAltereds" && Memory.GameScreen != "GarageNewCarAll")//Paint screens
        {
            // Reached only by screen names that contain Paint and not Garage, since every name
            // containing Garage was taken by an earlier branch. Gold and Cash were taken by the
            // result-screen check.
            if (!Car)//Create the car meshes
            {
                // On paint screens the prefab choice still follows HasCustomPaint, so a car first
                // built here already shows whichever prefab the paint state calls for.
                if (Memory.HasCustomPaint() == 0)//Default paint
                {
                    // The build happens only when Car is missing. A car carried over from a garage
                    // screen is reused as it is.
                    Car = Instantiate(Resources.Load(Memory.VehicleID.Substring(0, 2) + "/BaseLow"), Spawn.transform.position, Spawn.transform.rotation) as GameObject;
                }
                else//Custom paint
                {
                    // BaseLowReal is loaded from the same prefix folder as BaseLow.
                    Car = Instantiate(Resources.Load(Memory.VehicleID.Substring(0, 2) + "/BaseLowReal"), Spawn.transform.position, Spawn.transform.rotation) as GameObject;
                }
                // The fixed name is applied as in the other branches.
                Car.name = "Car";
            }

            //SAFETY---------------- Filling to prevent console errors if data is deleted incorrectly in editor or by players
            //Part string has 100 characters currently, fill empty space
            if (Memory.VehicleID.Length < 100) { Memory.VehicleID = Memory.VehicleID.Substring(0, 2) + "00000200000000001000100099075050000000010000000000325215210010010010000015155050000000000000000000"; }

            // The same padding applies on paint screens. A short PaintID also raises RepaintCar
            // here, so the default paint is applied even while the player is on a paint screen.
            if (Memory.VehiclePartsInventory.Length < 100) { Memory.VehiclePartsInventory = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000"; }

            //Paint string full length
            if (Memory.PaintID.Length < 181) { Memory.PaintID = "0220022402240010001000100010000011001000520875087808751000001100100000100010001000100000110010005208750878087510000011001000001000100010001000001100100052087508780875100000110010000"; Memory.RepaintCar = true; }
        }
        else if (Memory.GameScreen.Contains("Chassis") && Memory.GameScreen != "GarageAllCars" && Memory.GameScreen != "GarageNewCarMenu" && Memory.GameScreen != "GarageNewCarModern" && Memory.GameScreen != "GarageNewCarTrucks" && Memory.GameScreen != "GarageNewCarRealRacers" && Memory.GameScreen != "GarageNewCarHotRods" && Memory.GameScreen != "GarageNewCarMuscleCars" && Memory.GameScreen != "GarageNewCarImports" && Memory.GameScreen != "GarageNewCarClassics" && Memory.GameScreen != "GarageNewCarProModified" && Memory.GameScreen != "GarageNewCarFuelAltereds" && Memory.GameScreen != "GarageNewCarAll")//3D garage chassis scene
        {
            // Reached only by screen names containing Chassis but neither Garage nor Paint, since
            // earlier branches take those.
            if (!Car)//Create the car meshes
            {
                // Prefab choice follows HasCustomPaint as on the other screens.
                if (Memory.HasCustomPaint() == 0)//Default paint
                {
                    // Car is rebuilt here only when it is missing, for example after a destroy
                    // request.
                    Car = Instantiate(Resources.Load(Memory.VehicleID.Substring(0, 2) + "/BaseLow"), Spawn.transform.position, Spawn.transform.rotation) as GameObject;
                }
                else//Custom paint
                {
                    // The custom-paint prefab is loaded from the prefix folder, as elsewhere.
                    Car = Instantiate(Resources.Load(Memory.VehicleID.Substring(0, 2) + "/BaseLowReal"), Spawn.transform.position, Spawn.transform.rotation) as GameObject;
                }
                // The fixed name matches the cars built by the other branches.
                Car.name = "Car";
            }

            //SAFETY---------------- Filling to prevent console errors if data is deleted incorrectly in editor or by players
            //Part string has 100 characters currently, fill empty space
            if (Memory.VehicleID.Length < 100) { Memory.VehicleID = Memory.VehicleID.Substring(0, 2) + "00000200000000001000100099075050000000010000000000325215210010010010000015155050000000000000000000"; }

            // The padding rules are the same as on the other screens, so data repaired here looks
            // the same as data repaired on a garage screen.
            if (Memory.VehiclePartsInventory.Length < 100) { Memory.VehiclePartsInventory = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000"; }

            //Paint string full length
            if (Memory.PaintID.Length < 181) { Memory.PaintID = "0220022402240010001000100010000011001000520875087808751000001100100000100010001000100000110010005208750878087510000011001000001000100010001000001100100052087508780875100000110010000"; Memory.RepaintCar = true; }
        }
        else if (Memory.GameScreen == "TuneTune" && Memory.VehicleID.Substring(97, 1) != "0")//Tune screen with shifter part installed
        {
            // Reached only when GameScreen is exactly TuneTune and the character at index 97 of
            // VehicleID, the 98th, is not '0'. Substring(97, 1) throws when VehicleID has fewer
            // than 98 characters, and that test runs before this branch's padding. On a TuneTune
            // frame where the character is '0', no branch matches and Car is left as it is.
            if (!Car)//Create the car meshes
            {
                // The prefab choice follows HasCustomPaint, as on the other screens.
                if (Memory.HasCustomPaint() == 0)//Default paint
                {
                    // The car is only rebuilt if missing. A car present when the tune screen opens
                    // stays as it is.
                    Car = Instantiate(Resources.Load(Memory.VehicleID.Substring(0, 2) + "/BaseLow"), Spawn.transform.position, Spawn.transform.rotation) as GameObject;
                }
                else//Custom paint
                {
                    // BaseLowReal is loaded from the prefix folder, placed at Spawn.
                    Car = Instantiate(Resources.Load(Memory.VehicleID.Substring(0, 2) + "/BaseLowReal"), Spawn.transform.position, Spawn.transform.rotation) as GameObject;
                }
                // The instance gets the same fixed name as in the other branches.
                Car.name = "Car";
            }

            //SAFETY---------------- Filling to prevent console errors if data is deleted incorrectly in editor or by players
            //Part string has 100 characters currently, fill empty space
            if (Memory.VehicleID.Length < 100) { Memory.VehicleID = Memory.VehicleID.Substring(0, 2) + "00000200000000001000100099075050000000010000000000325215210010010010000015155050000000000000000000"; }

            // Padding here runs after the index-97 test, so a padded VehicleID takes part in that
            // test only from the next frame.
            if (Memory.VehiclePartsInventory.Length < 100) { Memory.VehiclePartsInventory = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000"; }

            //Paint string full length
            if (Memory.PaintID.Length < 181) { Memory.PaintID = "0220022402240010001000100010000011001000520875087808751000001100100000100010001000100000110010005208750878087510000011001000001000100010001000001100100052087508780875100000110010000"; Memory.RepaintCar = true; }
        }
    }
}
