public partial class box_script : UnityEngine.MonoBehaviour
{
    /* Berechnung der Fenstergrößen wird zuerst ausgeführt */
    public virtual void Update()
    {
        /* Fenstergrößen setzen */
        __wnd_gps_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 150, 10, 300, 130);
        // Every window rectangle is rebuilt from the current screen size at the start of each
        // frame. This means the layout follows resolution changes. It also means any position that
        // GUI.Window hands back in OnGUI for these windows lasts only until the next Update. The
        // tab strip sits on the left edge, 64 wide and 440 tall, centred vertically: on a
        // 1080-high screen its top is 540 - 220 = 320.
        __wnd_reiter_rect = new UnityEngine.Rect(0, UnityEngine.Screen.height / 2 - 220, 64, 440);
        // The ID info strip is pinned to the top-left corner at a fixed 256 by 32, whatever the
        // screen size.
        __wnd_infoID_rect = new UnityEngine.Rect(0, 0, 256, 32);
        // The photo bar spans the full screen width along the bottom. GUI coordinates start at the
        // top-left, so a y of Screen.height - 64 places its 64-pixel height flush with the lower
        // edge.
        __wnd_foto_rect = new UnityEngine.Rect(0, UnityEngine.Screen.height - 64, UnityEngine.Screen.width, 64);
        // The photo mode strip mirrors the tab strip on the right edge: x is Screen.width - 64,
        // with the same vertical centring and the same 64 by 440 size.
        __wnd_foto_modus_rect = new UnityEngine.Rect(UnityEngine.Screen.width - 64, UnityEngine.Screen.height / 2 - 220, 64, 440);
        // The start window is 512 by 1024 and centred both ways. On a 1920 by 1080 screen that
        // gives x = 960 - 256 = 704 and y = 540 - 512 = 28.
        __wnd_start_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 256, UnityEngine.Screen.height / 2 - 512, 512, 1024);
        // The distributor window gets exactly the same rectangle as the start window. OnGUI draws
        // them under separate ids, 11 and 12.
        __wnd_verteiler_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 256, UnityEngine.Screen.height / 2 - 512, 512, 1024);
        // The info message window is 512 by 128 and centred. On 1920 by 1080 its corner is (704,
        // 476).
        __info_window_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 256, UnityEngine.Screen.height / 2 - 64, 512, 128);
        // The area ID list is a centred 600 by 600 square. On 1920 by 1080 its corner is (660,
        // 240).
        __wnd_gebiet_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 300, UnityEngine.Screen.height / 2 - 300, 600, 600);
        // The customer ID list uses the same square as the area list, so the two windows lie
        // exactly on top of each other when both are shown.
        __wnd_kunden_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 300, UnityEngine.Screen.height / 2 - 300, 600, 600);
        /* Testversion, Demoversion */
        if (this._trial_is_over) return;
        /* Maus abfragen */
        float mouse_x = UnityEngine.Input.mousePosition.x;
        // Input.mousePosition counts y upward from the bottom of the screen, while GUI rectangles
        // count y downward from the top. This is why the main window test compares the mouse y
        // against Screen.height minus the rectangle's yMax and yMin.
        float mouse_y = UnityEngine.Input.mousePosition.y;
        // The flag is cleared every frame and the checks below can only set it, so any one of them
        // marks the pointer as over the interface. For example, a main window with yMin 10 and
        // yMax 210 on a 1080-high screen covers mouse y values from 870 to 1070.
        mouse_over_wnd = false;
        /* Abfragen, ob Wireframemenü angezeigt wird und ob der Mauszeiger über dem Fenster ist. */
        if (__toggle_menu_visible && !(mouse_x < this.__wnd_main_rect.xMin) && !(mouse_x > this.__wnd_main_rect.xMax) && !(mouse_y < UnityEngine.Screen.height - this.__wnd_main_rect.yMax) && !(mouse_y > UnityEngine.Screen.height - this.__wnd_main_rect.yMin)) mouse_over_wnd = true;
        /* Abfragen, ob ein Menüfenster eingeblendet ist. */
        if (this.__wnd_bilder_visible || this.__wnd_box_save_visible || this.__wnd_info_visible || this.__wnd_settings_visible || this.__wnd_pattern_visible || this.__wnd_screenshot_visible || this.__wnd_file_chooser_visible || this.__wnd_export_visible || this.__wnd_tri_options_visible || this.__wnd_heights_options_visible) mouse_over_wnd = true;
        /* Abfragen, ob der Mauszeiger im unteren Bereich mit den Schaltern ist. */
        if (!(mouse_y > 40)) mouse_over_wnd = true;
        /* Box Automatik Rotation */
        if (this._box_rot_auto)
        {
            // Transform.Rotate turns about the box's local Y axis by BOX_ROT_SPEED degrees per
            // second, scaled by deltaTime so the turning speed does not depend on frame rate. At a
            // speed of 30 and 60 frames per second, each frame adds 0.5 degrees.
            this.transform.Rotate(0, this.BOX_ROT_SPEED * UnityEngine.Time.deltaTime, 0);
            // The turntable is rotated by the same angle in the same frame, so it keeps its
            // alignment with the box.
            this.drehteller.transform.Rotate(0, this.BOX_ROT_SPEED * UnityEngine.Time.deltaTime, 0);
        }
        // One extension variable is shared by all the face checks below. Each face overwrites it
        // before comparing, so a value left over from an earlier face is never used.
        string image_ext;
        /* Texte an Virtueller Box positionieren */
        float ft1_height = -1 * (this.transform.localScale.z * 0.5f) - 0.3f;
        // The text's z position is set to minus half the box's z scale, less a further 0.3, which
        // puts it just beyond the box on its negative z side. A z scale of 2 gives -1 - 0.3 =
        // -1.3. Vector3 is a value type, so the position is read, changed and assigned back as a
        // whole; x and y keep their values.
        UnityEngine.Vector3 ft1_pos = this.__designer_text_obj.transform.localPosition;
        ft1_pos.z = ft1_height;
        this.__designer_text_obj.transform.localPosition = ft1_pos;
        /* Designschriftzug einpassen */
        this.__designer_text_obj_mesh.transform.localScale = new UnityEngine.Vector3(this.__designer_name_size, this.__designer_name_size, this.__designer_name_size);
        /* Boxmitte bestimmen */
        this.__box_center_obj.transform.localPosition = this.transform.localPosition + new UnityEngine.Vector3(0, this.transform.localScale.y / 2, 0);
        /* Sockel an Box ausrichten */
        this.__box_foot_obj.transform.localRotation = this.transform.localRotation;
        /* Dach an Box ausrichten */
        this.__box_roof_obj.transform.localRotation = this.__box_obj.transform.localRotation;
        /* Texturen laden, wenn sich der Dateiname geändert hat */
        image_ext = string.Empty;
        /* Vorne */
        if (Boo.Lang.Runtime.RuntimeServices.ToBool(this.__error_image_front.v2[0]) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.__image_front_filename_old.v[0], this.__image_front_filename.v[0]))
        {
            // The file name is held as an object in a one-element holder. If it is not already a
            // string, RuntimeServices.Coerce converts it before the extension test. The
            // surrounding guard means this runs only when the face's v2 flag tests true and the
            // name differs from the last name that was handled.
            object front_file = this.__image_front_filename.v[0];
            if (!(front_file is string)) front_file = Boo.Lang.Runtime.RuntimeServices.Coerce(front_file, typeof(string));
            // The extension is compared in lower case, so names ending in .PNG or .Jpeg are
            // accepted too. Any other extension, or none, takes the error branch.
            image_ext = Utils.file_get_extension((string) front_file);
            image_ext = image_ext.ToLower();
            if (image_ext == ".png" || image_ext == ".jpg" || image_ext == ".jpeg")
            {
                // user_image runs as a coroutine, so loading and applying the texture continue
                // over later frames, after Update has returned. It is given the same error holder
                // that the else branch sets.
                this.StartCoroutine_Auto(this.user_image(this.__box_front_obj, (string) front_file, this.__error_image_front));
            }
            else
            {
                // An unsupported extension is marked as a failure in v[0] straight away, and no
                // load is started.
                this.__error_image_front.v[0] = true;
            }
            // The name is remembered whether or not a load began. The same name therefore does not
            // pass the guard again on the next frame, and a different name is needed before this
            // face is processed again.
            this.__image_front_filename_old.v[0] = this.__image_front_filename.v[0];
        }
        /* Hinten */
        if (Boo.Lang.Runtime.RuntimeServices.ToBool(this.__error_image_back.v2[0]) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.__image_back_filename_old.v[0], this.__image_back_filename.v[0]))
        {
            // The back face repeats the front face's steps with its own object, name holders and
            // error holder.
            object back_file = this.__image_back_filename.v[0];
            if (!(back_file is string)) back_file = Boo.Lang.Runtime.RuntimeServices.Coerce(back_file, typeof(string));
            image_ext = Utils.file_get_extension((string) back_file);
            image_ext = image_ext.ToLower();
            // As for every face, only .png, .jpg and .jpeg go on to be loaded.
            if (image_ext == ".png" || image_ext == ".jpg" || image_ext == ".jpeg")
            {
                this.StartCoroutine_Auto(this.user_image(this.__box_back_obj, (string) back_file, this.__error_image_back));
            }
            else
            {
                this.__error_image_back.v[0] = true;
            }
            // Recording the handled name here keeps the back texture from being reloaded every
            // frame.
            this.__image_back_filename_old.v[0] = this.__image_back_filename.v[0];
        }
        /* Links */
        if (Boo.Lang.Runtime.RuntimeServices.ToBool(this.__error_image_left.v2[0]) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.__image_left_filename_old.v[0], this.__image_left_filename.v[0]))
        {
            // The left face follows the same pattern: coerce the name, check the extension, then
            // load or flag an error.
            object left_file = this.__image_left_filename.v[0];
            if (!(left_file is string)) left_file = Boo.Lang.Runtime.RuntimeServices.Coerce(left_file, typeof(string));
            image_ext = Utils.file_get_extension((string) left_file);
            image_ext = image_ext.ToLower();
            if (image_ext == ".png" || image_ext == ".jpg" || image_ext == ".jpeg")
            {
                this.StartCoroutine_Auto(this.user_image(this.__box_left_obj, (string) left_file, this.__error_image_left));
            }
            else
            {
                this.__error_image_left.v[0] = true;
            }
            // Storing the old name stops repeated coroutines for an unchanged left image.
            this.__image_left_filename_old.v[0] = this.__image_left_filename.v[0];
        }
        /* Rechts */
        if (Boo.Lang.Runtime.RuntimeServices.ToBool(this.__error_image_right.v2[0]) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.__image_right_filename_old.v[0], this.__image_right_filename.v[0]))
        {
            // The right face uses the same steps with its own object and holders.
            object right_file = this.__image_right_filename.v[0];
            if (!(right_file is string)) right_file = Boo.Lang.Runtime.RuntimeServices.Coerce(right_file, typeof(string));
            image_ext = Utils.file_get_extension((string) right_file);
            image_ext = image_ext.ToLower();
            if (image_ext == ".png" || image_ext == ".jpg" || image_ext == ".jpeg")
            {
                // The load for the right face starts here and finishes asynchronously.
                this.StartCoroutine_Auto(this.user_image(this.__box_right_obj, (string) right_file, this.__error_image_right));
            }
            else
            {
                this.__error_image_right.v[0] = true;
            }
            this.__image_right_filename_old.v[0] = this.__image_right_filename.v[0];
        }
        /* Oben */
        if (Boo.Lang.Runtime.RuntimeServices.ToBool(this.__error_image_top.v2[0]) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.__image_top_filename_old.v[0], this.__image_top_filename.v[0]))
        {
            // The top face checks its name exactly as the side faces do.
            object top_file = this.__image_top_filename.v[0];
            if (!(top_file is string)) top_file = Boo.Lang.Runtime.RuntimeServices.Coerce(top_file, typeof(string));
            image_ext = Utils.file_get_extension((string) top_file);
            image_ext = image_ext.ToLower();
            if (image_ext == ".png" || image_ext == ".jpg" || image_ext == ".jpeg")
            {
                this.StartCoroutine_Auto(this.user_image(this.__box_top_obj, (string) top_file, this.__error_image_top));
            }
            else
            {
                this.__error_image_top.v[0] = true;
            }
            // Saving the handled top name stops this branch from running again until the name
            // changes.
            this.__image_top_filename_old.v[0] = this.__image_top_filename.v[0];
        }
        /* Dachseiten: Vorne */
        if (Boo.Lang.Runtime.RuntimeServices.ToBool(this.__error_image_roof_front.v2[0]) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.__image_roof_front_filename_old.v[0], this.__image_roof_front_filename.v[0]))
        {
            // The four roof sides and the roof top each have their own object, name holders and
            // error holder, handled with the same steps as the box faces.
            object roof_front_file = this.__image_roof_front_filename.v[0];
            if (!(roof_front_file is string)) roof_front_file = Boo.Lang.Runtime.RuntimeServices.Coerce(roof_front_file, typeof(string));
            image_ext = Utils.file_get_extension((string) roof_front_file);
            image_ext = image_ext.ToLower();
            if (image_ext == ".png" || image_ext == ".jpg" || image_ext == ".jpeg")
            {
                // The front roof side is loaded by the same coroutine the box faces use.
                this.StartCoroutine_Auto(this.user_image(this.__box_roof_front_obj, (string) roof_front_file, this.__error_image_roof_front));
            }
            else
            {
                this.__error_image_roof_front.v[0] = true;
            }
            this.__image_roof_front_filename_old.v[0] = this.__image_roof_front_filename.v[0];
        }
        /* Dachseiten: Hinten */
        if (Boo.Lang.Runtime.RuntimeServices.ToBool(this.__error_image_roof_back.v2[0]) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.__image_roof_back_filename_old.v[0], this.__image_roof_back_filename.v[0]))
        {
            // The back roof side follows the same pattern.
            object roof_back_file = this.__image_roof_back_filename.v[0];
            if (!(roof_back_file is string)) roof_back_file = Boo.Lang.Runtime.RuntimeServices.Coerce(roof_back_file, typeof(string));
            image_ext = Utils.file_get_extension((string) roof_back_file);
            image_ext = image_ext.ToLower();
            if (image_ext == ".png" || image_ext == ".jpg" || image_ext == ".jpeg")
            {
                this.StartCoroutine_Auto(this.user_image(this.__box_roof_back_obj, (string) roof_back_file, this.__error_image_roof_back));
            }
            else
            {
                this.__error_image_roof_back.v[0] = true;
            }
            this.__image_roof_back_filename_old.v[0] = this.__image_roof_back_filename.v[0];
        }
        /* Dachseiten: Links */
        if (Boo.Lang.Runtime.RuntimeServices.ToBool(this.__error_image_roof_left.v2[0]) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.__image_roof_left_filename_old.v[0], this.__image_roof_left_filename.v[0]))
        {
            // The left roof side follows the same pattern.
            object roof_left_file = this.__image_roof_left_filename.v[0];
            if (!(roof_left_file is string)) roof_left_file = Boo.Lang.Runtime.RuntimeServices.Coerce(roof_left_file, typeof(string));
            image_ext = Utils.file_get_extension((string) roof_left_file);
            image_ext = image_ext.ToLower();
            if (image_ext == ".png" || image_ext == ".jpg" || image_ext == ".jpeg")
            {
                this.StartCoroutine_Auto(this.user_image(this.__box_roof_left_obj, (string) roof_left_file, this.__error_image_roof_left));
            }
            else
            {
                this.__error_image_roof_left.v[0] = true;
            }
            this.__image_roof_left_filename_old.v[0] = this.__image_roof_left_filename.v[0];
        }
        /* Dachseiten: Rechts */
        if (Boo.Lang.Runtime.RuntimeServices.ToBool(this.__error_image_roof_right.v2[0]) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.__image_roof_right_filename_old.v[0], this.__image_roof_right_filename.v[0]))
        {
            // The right roof side follows the same pattern.
            object roof_right_file = this.__image_roof_right_filename.v[0];
            if (!(roof_right_file is string)) roof_right_file = Boo.Lang.Runtime.RuntimeServices.Coerce(roof_right_file, typeof(string));
            image_ext = Utils.file_get_extension((string) roof_right_file);
            image_ext = image_ext.ToLower();
            if (image_ext == ".png" || image_ext == ".jpg" || image_ext == ".jpeg")
            {
                this.StartCoroutine_Auto(this.user_image(this.__box_roof_right_obj, (string) roof_right_file, this.__error_image_roof_right));
            }
            else
            {
                this.__error_image_roof_right.v[0] = true;
            }
            this.__image_roof_right_filename_old.v[0] = this.__image_roof_right_filename.v[0];
        }
        /* Dachseiten: Oben */
        if (Boo.Lang.Runtime.RuntimeServices.ToBool(this.__error_image_roof_top.v2[0]) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.__image_roof_top_filename_old.v[0], this.__image_roof_top_filename.v[0]))
        {
            // The roof top is the last individually loaded surface.
            object roof_top_file = this.__image_roof_top_filename.v[0];
            if (!(roof_top_file is string)) roof_top_file = Boo.Lang.Runtime.RuntimeServices.Coerce(roof_top_file, typeof(string));
            image_ext = Utils.file_get_extension((string) roof_top_file);
            image_ext = image_ext.ToLower();
            if (image_ext == ".png" || image_ext == ".jpg" || image_ext == ".jpeg")
            {
                this.StartCoroutine_Auto(this.user_image(this.__box_roof_top_obj, (string) roof_top_file, this.__error_image_roof_top));
            }
            else
            {
                this.__error_image_roof_top.v[0] = true;
            }
            this.__image_roof_top_filename_old.v[0] = this.__image_roof_top_filename.v[0];
        }
        /* Komplett */
        if (Boo.Lang.Runtime.RuntimeServices.ToBool(this.__error_image_complete.v2[0]) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.__image_complete_filename_old.v[0], this.__image_complete_filename.v[0]))
        {
            // The complete image is one file that is applied to every surface of the box and the
            // roof.
            object complete_file = this.__image_complete_filename.v[0];
            if (!(complete_file is string)) complete_file = Boo.Lang.Runtime.RuntimeServices.Coerce(complete_file, typeof(string));
            image_ext = Utils.file_get_extension((string) complete_file);
            image_ext = image_ext.ToLower();
            if (image_ext == ".png" || image_ext == ".jpg" || image_ext == ".jpeg")
            {
                // Ten separate coroutines start on the same file, one for each surface. All of
                // them share the single complete-image error holder rather than the per-face
                // holders.
                this.StartCoroutine_Auto(this.user_image(this.__box_front_obj, (string) complete_file, this.__error_image_complete));
                this.StartCoroutine_Auto(this.user_image(this.__box_back_obj, (string) complete_file, this.__error_image_complete));
                this.StartCoroutine_Auto(this.user_image(this.__box_left_obj, (string) complete_file, this.__error_image_complete));
                this.StartCoroutine_Auto(this.user_image(this.__box_right_obj, (string) complete_file, this.__error_image_complete));
                this.StartCoroutine_Auto(this.user_image(this.__box_top_obj, (string) complete_file, this.__error_image_complete));
                this.StartCoroutine_Auto(this.user_image(this.__box_roof_front_obj, (string) complete_file, this.__error_image_complete));
                this.StartCoroutine_Auto(this.user_image(this.__box_roof_back_obj, (string) complete_file, this.__error_image_complete));
                this.StartCoroutine_Auto(this.user_image(this.__box_roof_left_obj, (string) complete_file, this.__error_image_complete));
                this.StartCoroutine_Auto(this.user_image(this.__box_roof_right_obj, (string) complete_file, this.__error_image_complete));
                this.StartCoroutine_Auto(this.user_image(this.__box_roof_top_obj, (string) complete_file, this.__error_image_complete));
            }
            else
            {
                // As with the single faces, a bad extension only sets the error flag, and no
                // coroutine starts.
                this.__error_image_complete.v[0] = true;
            }
            // Only the complete-image old name is updated here. The per-face old names stay as
            // they were, so a later change to one face's own name still triggers that face's load
            // and can replace the shared image on that face.
            this.__image_complete_filename_old.v[0] = this.__image_complete_filename.v[0];
        }
    }

    /// <summary>
    /// Unity can call this several times per frame, once per GUI event. All window positions and
    /// visibility flags are therefore read fresh on each call, and each drawn window stores the
    /// rectangle GUI.Window returns.
    /// </summary>
    public virtual void OnGUI()
    {
        // GUISkin is a reference type, so the alignment changes made further down modify
        // DefaultSkin itself rather than a copy.
        UnityEngine.GUI.skin = this.DefaultSkin;
        // The trial branch takes precedence. The restricted test notice is shown only when
        // TRIAL_VERSION is false and TEST_VERSION is true.
        if (TRIAL_VERSION)
        {
            if (this._trial_is_over)
            {
                // A 0.2 grey tint multiplies the pattern texture, which is stretched to cover the
                // screen from (1, 1). The tint is reset to white before the window is drawn.
                UnityEngine.GUI.color = new UnityEngine.Color(0.2f, 0.2f, 0.2f);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1, 1, UnityEngine.Screen.width - 1, UnityEngine.Screen.height - 1), this.PATTERN_TEXTURE, UnityEngine.ScaleMode.StretchToFill, false, 0);
                UnityEngine.GUI.color = UnityEngine.Color.white;
                // Once the trial is over, only this window (id 0) is drawn, and the early return
                // skips all other controls. Update likewise stops right after recomputing the
                // rectangles.
                this.__wnd_trial_over_rect = UnityEngine.GUI.Window(0, this.__wnd_trial_over_rect, id => this.wnd_trial_over_func(), "Silly Coat - 3D Vorschau");
                return;
            }
            else
            {
                UnityEngine.GUI.color = new UnityEngine.Color(0.2f, 0.2f, 0.2f);
                // op_Addition joins the notice text with _trial_days_left and the closing word,
                // turning the days value into text.
                UnityEngine.GUI.Label(new UnityEngine.Rect(10, 5, 400, 30), Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Sie verwenden eine Testversion. Diese läuft noch ", this._trial_days_left), " Tage."));
                // The colour is restored so the controls drawn after the notice are not tinted
                // grey.
                UnityEngine.GUI.color = UnityEngine.Color.white;
            }
        }
        else
        {
            // This branch runs only when the build is not a trial version.
            if (TEST_VERSION)
            {
                UnityEngine.GUI.color = new UnityEngine.Color(0.2f, 0.2f, 0.2f);
                UnityEngine.GUI.Label(new UnityEngine.Rect(10, 5, 400, 30), "Sie verwenden eine eingeschränkte Testversion.");
                // The control help lines appear only while the screenshot button flag is set.
                if (this.__screenshot_button_visible)
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(10, 25, 400, 300), "Steuerung\nLinke Maustaste: Drehen nach rechts oder links\nRechte Maustaste: Drehen über alle Achsen\nScrollrad: Zoomfunktion");
                }
                UnityEngine.GUI.color = UnityEngine.Color.white;
            }
        }
        // Alignments and colour are reset here before any window is drawn, so every window
        // function starts from the same skin state.
        UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleCenter;
        UnityEngine.GUI.color = UnityEngine.Color.white;
        UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.UpperLeft;
        // __wnd_main_rect is not rebuilt in Update. The position returned here therefore persists,
        // and it is the rectangle Update uses for its mouse-over test.
        if (__toggle_menu_visible) this.__wnd_main_rect = UnityEngine.GUI.Window(9, this.__wnd_main_rect, id => this.wnd_main_func(), string.Empty);
        /* Mobile Ablauf: Startbild, Verteiler, ID Listen, Reiter, Fotoleiste */
        if (this.Startbild) this.__wnd_start_rect = UnityEngine.GUI.Window(11, this.__wnd_start_rect, id => this.wnd_start_func(), "Start");
        // Each GUI.Window call needs an id that is unique within the frame. The start and
        // distributor windows use 11 and 12, so they can be open at the same time.
        if (this.Verteiler) this.__wnd_verteiler_rect = UnityEngine.GUI.Window(12, this.__wnd_verteiler_rect, id => this.wnd_verteiler_func(), "Verteiler");
        // The area and customer ID windows are shown by their own flags, separately from the start
        // and distributor windows.
        if (this.show_gebiet_ids) this.__wnd_gebiet_rect = UnityEngine.GUI.Window(13, this.__wnd_gebiet_rect, id => this.ID_gebiet_window_func(), "Gebiet IDs");
        if (this.show_kunden_ids) this.__wnd_kunden_rect = UnityEngine.GUI.Window(14, this.__wnd_kunden_rect, id => this.ID_kunden_window_func(), "Kunden IDs");
        // The tab strip appears only after both the start image and the distributor are closed.
        if (!this.Startbild && !this.Verteiler) this.__wnd_reiter_rect = UnityEngine.GUI.Window(15, this.__wnd_reiter_rect, id => this.wnd_reiter_func(), string.Empty);
        // The ID info strip uses the same condition as the tab strip, so the two always appear
        // together.
        if (!this.Startbild && !this.Verteiler) this.__wnd_infoID_rect = UnityEngine.GUI.Window(16, this.__wnd_infoID_rect, id => this.wnd_infoID_func(), string.Empty);
        // The photo bar is drawn on every call, with no visibility flag.
        this.__wnd_foto_rect = UnityEngine.GUI.Window(17, this.__wnd_foto_rect, id => this.wnd_foto_func(), string.Empty);
        // The photo mode strip appears only while photo mode is on.
        if (this.foto_modus) this.__wnd_foto_modus_rect = UnityEngine.GUI.Window(18, this.__wnd_foto_modus_rect, id => this.wnd_foto_modus_func(), string.Empty);
        // This message window is shown while info_foto_saved_bool is true.
        if (this.info_foto_saved_bool) this.__info_window_rect = UnityEngine.GUI.Window(19, this.__info_window_rect, id => this.info_window_func(), string.Empty);
        /* Reiter: Maße, Schnittmuster */
        if (this.trigger_hd) this.__wnd_hd_rect = UnityEngine.GUI.Window(20, this.__wnd_hd_rect, id => this.wnd_hd_func(), "Maße");
        // The pattern window needs both the tab trigger and the window's own visibility flag.
        if (this.trigger_schnitt && this.__wnd_pattern_visible) this.__wnd_pattern_rect = UnityEngine.GUI.Window(22, this.__wnd_pattern_rect, id => this.wnd_pattern_func(), "Schnittmuster");
        // The area information window depends only on its own flag.
        if (this.__wnd_pattern_area_info_visible) this.__wnd_pattern_area_info_rect = UnityEngine.GUI.Window(24, this.__wnd_pattern_area_info_rect, id => this.wnd_pattern_area_info_func(), "Fläche");
        /* Fenster für Kunden Export */
        if (this.__wnd_export_visible && !this.__wnd_save_file_chooser_visible) this.__wnd_export_rect = UnityEngine.GUI.Window(10, this.__wnd_export_rect, id => this.wnd_export_func(), "Für Kunden exportieren");
        // The label is chosen before the toggle is drawn, so it names the action the next click
        // will take.
        string toggle_wnd_text = "Menü ausblenden";
        if (!__toggle_menu_visible) toggle_wnd_text = "Menü einblenden";
        // The GPS window uses id 999, well apart from the other ids.
        if (this.trigger_gps) this.__wnd_gps_rect = UnityEngine.GUI.Window(999, this.__wnd_gps_rect, id => this.wnd_gps_func(), string.Empty);
        // The bottom controls are drawn with grey content. The colour is set back to white after
        // them.
        UnityEngine.GUI.contentColor = UnityEngine.Color.grey;
        // Toggle returns the new state, which is written straight back to the flag. Update reads
        // that flag on the next frame for its mouse test, and OnGUI reads it on its next call to
        // decide whether the main window is drawn.
        if (this.__toggle_button_visible) __toggle_menu_visible = UnityEngine.GUI.Toggle(new UnityEngine.Rect(20, UnityEngine.Screen.height - 35, 150, 25), __toggle_menu_visible, toggle_wnd_text);
        // The label starts as null. "Stop" is set while the screenshot button is visible, and
        // "Drehen" replaces it whenever auto rotation is off. The toggle is drawn only when the
        // screenshot button flag is set, so the null label is never shown.
        string rot_button_txt = default(string);
        if (this.__screenshot_button_visible) rot_button_txt = "Stop";
        if (!this._box_rot_auto) rot_button_txt = "Drehen";
        // The toggle writes its state straight to _box_rot_auto, which Update reads each frame to
        // rotate the box and turntable.
        if (this.__screenshot_button_visible) this._box_rot_auto = UnityEngine.GUI.Toggle(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 75, UnityEngine.Screen.height - 35, 150, 25), this._box_rot_auto, rot_button_txt);
        // Because && short-circuits, the button is neither drawn nor tested when the pattern
        // button flag is false. When it is drawn, a click returns true and calls
        // toggle_pattern_view.
        if (this.__pattern_button_visible && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 170, UnityEngine.Screen.height - 35, 150, 25), "Schnittmuster")) this.toggle_pattern_view();
        // White content colour is restored so the windows drawn after this point are not greyed.
        UnityEngine.GUI.contentColor = UnityEngine.Color.white;
        /* Fenster für Sockelhöhen */
        if (this.__wnd_heights_options_visible) this.__wnd_heights_options_rect = UnityEngine.GUI.Window(523, this.__wnd_heights_options_rect, id => this.wnd_heights_options_func(), "Sockelhöhen");
        /* Fenster für Dachoptionen */
        if (this.__wnd_tri_options_visible && !mobile_cam_switch) this.__wnd_tri_options_rect = UnityEngine.GUI.Window(21, this.__wnd_tri_options_rect, new UnityEngine.GUI.WindowFunction(this.wnd_roof_options_func), "Dach");
        /* Fenster für Bilder */
        if (this.__wnd_bilder_visible && !this.__wnd_save_file_chooser_visible) this.__wnd_bilder_rect = UnityEngine.GUI.Window(304, this.__wnd_bilder_rect, id => this.wnd_bilder_func(), "Bilder");
        /* Fenster für die Einstellungen der Box */
        if (this.__wnd_settings_visible && !this.__wnd_save_file_chooser_visible) this.__wnd_settings_rect = UnityEngine.GUI.Window(306, this.__wnd_settings_rect, id => this.wnd_settings_func(), "Einstellungen");
        /* Fenster Screenshot */
        if (this.__wnd_screenshot_visible && !this.__wnd_save_file_chooser_visible) this.__wnd_screenshot_rect = UnityEngine.GUI.Window(2, this.__wnd_screenshot_rect, id => this.wnd_screenshot_func(), (!TEST_VERSION ? "Screenshot / Schnittmuster Vektorgrafik" : "Screenshot"));
        /* Fenster Box Speichern */
        if (this.__wnd_box_save_visible && !this.__wnd_save_file_chooser_visible) this.__wnd_box_save_rect = UnityEngine.GUI.Window(1, this.__wnd_box_save_rect, id => this.wnd_box_save_func(), "Maße speichern");
        /* Fenster Datei Chooser */
        if (this.__wnd_file_chooser_visible) this.__wnd_file_chooser_rect = UnityEngine.GUI.Window(3, this.__wnd_file_chooser_rect, id => this.wnd_file_chooser_func(), "Maße laden");
        /* Save File Chooser */
        if (this.__wnd_save_file_chooser_visible) this.__wnd_save_file_chooser_rect = UnityEngine.GUI.Window(4, this.__wnd_save_file_chooser_rect, id => this.wnd_save_file_func(), "Bitte Ordner auswählen");
        /* Warnungen */
        if (this.__wnd_warning_visible) this.__wnd_warning_rect = UnityEngine.GUI.Window(5, this.__wnd_warning_rect, id => this.wnd_warning_func(), "Hinweis");
        /* Infofenster */
        if (this.__wnd_info_visible) this.__wnd_info_rect = UnityEngine.GUI.Window(666, this.__wnd_info_rect, id => this.wnd_info_func(), "Silly Coat 3D");
        /* Logo oben rechts */
        if (this.Kein_Screenshot) UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width - 74, 10, 64, 64), this.__info_texture_logo, UnityEngine.ScaleMode.ScaleToFit, true);
    }

    /* Sockelhöhen Dialog */
    public virtual void wnd_heights_options_func()
    {
        // The window can be dragged only by a strip along its top edge, 400 wide and button_height
        // tall.
        UnityEngine.GUI.DragWindow(new UnityEngine.Rect(0, 0, 400, button_height));
        // Each field is a label with a 40-wide text field beside it. The back pair sits in the row
        // at y 25, above the front pair at y 55.
        UnityEngine.GUI.Label(new UnityEngine.Rect(10, 55, 100, 22), "Vorne links");
        // The field edits the temporary value, not the live one. It is coerced to a string for
        // TextField, and the edited text, up to 16 characters, is stored back into the temporary
        // field on every call. This way typing survives from frame to frame without changing the
        // box.
        object front_left_text = this._box_pattern_special_height_front_left_temp;
        if (!(front_left_text is string)) front_left_text = Boo.Lang.Runtime.RuntimeServices.Coerce(front_left_text, typeof(string));
        this._box_pattern_special_height_front_left_temp = UnityEngine.GUI.TextField(new UnityEngine.Rect(115, 55, 40, 20), (string) front_left_text, 16);
        UnityEngine.GUI.Label(new UnityEngine.Rect(210, 55, 100, 22), "Vorne rechts");
        // The front right field works the same way, in the right-hand column.
        object front_right_text = this._box_pattern_special_height_front_right_temp;
        if (!(front_right_text is string)) front_right_text = Boo.Lang.Runtime.RuntimeServices.Coerce(front_right_text, typeof(string));
        this._box_pattern_special_height_front_right_temp = UnityEngine.GUI.TextField(new UnityEngine.Rect(315, 55, 40, 20), (string) front_right_text, 16);
        UnityEngine.GUI.Label(new UnityEngine.Rect(10, 25, 100, 22), "Hinten links");
        // The back left field works the same way, in the top row.
        object back_left_text = this._box_pattern_special_height_back_left_temp;
        if (!(back_left_text is string)) back_left_text = Boo.Lang.Runtime.RuntimeServices.Coerce(back_left_text, typeof(string));
        this._box_pattern_special_height_back_left_temp = UnityEngine.GUI.TextField(new UnityEngine.Rect(115, 25, 40, 20), (string) back_left_text, 16);
        UnityEngine.GUI.Label(new UnityEngine.Rect(210, 25, 100, 22), "Hinten rechts");
        // The back right field completes the four corners.
        object back_right_text = this._box_pattern_special_height_back_right_temp;
        if (!(back_right_text is string)) back_right_text = Boo.Lang.Runtime.RuntimeServices.Coerce(back_right_text, typeof(string));
        this._box_pattern_special_height_back_right_temp = UnityEngine.GUI.TextField(new UnityEngine.Rect(315, 25, 40, 20), (string) back_right_text, 16);
        /* Schließen */
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 90, 80, 25), "Abbrechen")) this.__wnd_heights_options_visible = false;
        // Cancel (the button above) only hides the window and leaves the edited temporary values
        // in place. Save copies all four values into the live fields before doing anything else.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(310, 90, 80, 25), "Speichern"))
        {
            // Each temporary value is coerced to a string again before it is assigned, because the
            // fields hold objects.
            object front_left_value = this._box_pattern_special_height_front_left_temp;
            if (!(front_left_value is string)) front_left_value = Boo.Lang.Runtime.RuntimeServices.Coerce(front_left_value, typeof(string));
            _box_pattern_special_height_front_left = (string) front_left_value;
            object front_right_value = this._box_pattern_special_height_front_right_temp;
            if (!(front_right_value is string)) front_right_value = Boo.Lang.Runtime.RuntimeServices.Coerce(front_right_value, typeof(string));
            _box_pattern_special_height_front_right = (string) front_right_value;
            object back_left_value = this._box_pattern_special_height_back_left_temp;
            if (!(back_left_value is string)) back_left_value = Boo.Lang.Runtime.RuntimeServices.Coerce(back_left_value, typeof(string));
            _box_pattern_special_height_back_left = (string) back_left_value;
            object back_right_value = this._box_pattern_special_height_back_right_temp;
            if (!(back_right_value is string)) back_right_value = Boo.Lang.Runtime.RuntimeServices.Coerce(back_right_value, typeof(string));
            _box_pattern_special_height_back_right = (string) back_right_value;
            // resize runs only after all four live heights are set, so it sees the complete new
            // set. The window is then closed.
            this.resize();
            this.__wnd_heights_options_visible = false;
        }
    }
}
