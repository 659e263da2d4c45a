namespace Dundas.Gauges.WebControl
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
    using System.Web.UI.Design;
    using System.Web.UI.Design.WebControls;
	using System.Web.UI;
	using System.Windows.Forms;
	using System.Drawing.Design;
	using System.Drawing;
	using System.Reflection;
	using Microsoft.Win32;


	#region GaugeDesigner class
	/// <summary>
	/// GaugeDesigner class.
	/// </summary>
	internal class GaugeDesigner : DataBoundControlDesigner
	{
        // Service allows to get information about the selected component
        private ISelectionService selectionService;

        // Temporary image file name
		private string tempImageFile = "";
        // Designer UI list of actions
        private GaugeActionList actionList;
		// Defines if new image needs to be created
		internal bool imageDirty = true;
        // Defines if the cached html may be returned
        private bool useCachedHtml;
        // Tells if design-time surface needs to be rendered
        private bool renderDesignSurface = false;
		// Cached html value
        private string cachedHtml = string.Empty;
        // Version independed wizard interface/properties
        private Assembly wizardAssembly;

        /// <summary>
        /// Initializes the designer.
        /// </summary>
        /// <param name="component">Design component.</param>
        public override void Initialize(
                IComponent component )
        {
            base.Initialize( component );
            this.SetViewFlags( ViewFlags.CustomPaint, true );

            // Remove event handler if already attached
            if( this.selectionService != null )
            {
                this.selectionService.SelectionChanged -= new EventHandler( this.Background_Changed );
            }

            //Get the Selection Service offered by the host
            if( this.selectionService == null )
            {
                this.selectionService = GetService( typeof( ISelectionService ) ) as ISelectionService;
            }

            // Add event handler to follow the component selection changes off the Gauge Container
            // and clear the custom background selection to allow m ore accurate design time.
            if( this.selectionService != null )
            {
                this.selectionService.SelectionChanged += new EventHandler( this.Background_Changed );
            }
        }


        /// <summary>
        /// Dispose designer specific resources.
        /// </summary>
        /// <param name="disposing">Indicates if designer is disposing.</param>
        protected override void Dispose(
                bool disposing )
        {
            // Standard designer "Dispose"
            base.Dispose( disposing );

            // Delete temporary image file if has been created
            if( this.tempImageFile.Length > 0 )
            {
                try
                {
                    File.Delete( this.tempImageFile );
                }
                catch( Exception )
                {
                }
            }

        }

        /// <summary>
        /// Gets internal HTML representation of the control.
        /// </summary>
        /// <returns>HTML string.</returns>
        public override string GetPersistInnerHtml()
        {
            GaugeContainer Container = (GaugeContainer)this.Component;
            bool NoSelection = Container.ch.b();
            Container.ch.a( true );
            string returnValue = base.GetPersistInnerHtml();
            Container.ch.a( NoSelection );
            return returnValue;
        }

        /// <summary>
        /// ComponentChanged override.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="ce">Event Arguments.</param>
        public override void OnComponentChanged(
                object sender,
                ComponentChangedEventArgs ce )
        {
            if( ce.Member != null )
            {
                // Check if the changed member uses the pointer or range editor.
                if( ce.Member.Attributes.Contains( 
						new EditorAttribute( typeof( PointerEditor ), typeof( UITypeEditor ) ) ) || 
						ce.Member.Attributes.Contains(
						new EditorAttribute( typeof( RangeEditor ), typeof( UITypeEditor ) ) ) )
                {
                    renderDesignSurface = true;
                }
                else
                {
                    renderDesignSurface = false;
                }
            }
            else
            {
                renderDesignSurface = false;
            }

            // Image need to be update on any component change
            imageDirty = true;

            // Standard designer event
            base.OnComponentChanged(
                sender,
                ce );
        }

        /// <summary>
        /// Paint event of the designer.
        /// </summary>
        /// <param name="e">Event arguments.</param>
		protected override void OnPaint( 
			PaintEventArgs e )
        {
            base.OnPaint( e );

            if( renderDesignSurface )
            {
                // Make sure image is render
                GaugeContainer Container = (GaugeContainer)this.Component;
                Container.ch.of = true;

                // Render to design-time surface
                Container.ch.a( e.Graphics );
            }
        }

        /// <summary>
        /// Redraw design-time surface.
        /// </summary>
        public void Redraw()
        {
            GaugeContainer Container = (GaugeContainer)this.Component;

            // Enable Design-Time surface render
            renderDesignSurface = true;
            
            // Invalidate control
            this.Invalidate( new Rectangle( 0, 0, Container.ch.Width, Container.ch.Height ) );
        }

		/// <summary>
		/// Prepare design-time markup.
		/// </summary>
		/// <returns>Design-time markup text.</returns>
		public override string GetDesignTimeHtml()
		{
			// Check if to use cached markup
			if( this.cachedHtml != string.Empty && this.useCachedHtml )
			{
				this.useCachedHtml = false;
				return this.cachedHtml;
			}

            // Update and cache markup html
            try
            {
                this.cachedHtml = this.BuildDesignTimeHtml();
            }
            catch( Exception ex )
            {
                return this.GetErrorDesignTimeHtml( ex );
            }

			// Return value
			return this.cachedHtml;
		}

		/// <summary>
		/// Updates cached html value as well as back-end file.
		/// </summary>
        private string BuildDesignTimeHtml()
        {
            // Component reference
            GaugeContainer Container = (GaugeContainer)this.Component;
            Container.cl = this;

            // Set document paths
            WebFormsRootDesigner rootDesigner = this.RootDesigner;
            Container.ci = rootDesigner.DocumentUrl.Replace( StringDecoder.a( "ᓅ" ), StringDecoder.a( "ᒘ" ) );
            string documentPath = rootDesigner.DocumentUrl.Substring( 1 );
            int documentIndex = Container.ci.IndexOf( documentPath );
            Container.cj = Container.ci.Substring( 0, documentIndex );

            // Create temporary image file
            if( this.tempImageFile.Length == 0 && this.imageDirty )
            {
                this.tempImageFile = Path.GetTempFileName();
            }

            // define return value
            string returnValue;

            try
            {
                // Perform auto run on the first draw.
                if( Container.CircularGauges.Count > 0 && Container.CircularGauges[0].Name == StringDecoder.a( "ᒭᓎᓏᓊᓞᓕᓝᒪᓞᓝᓘᒻᓞᓗᓀᓒᓣᓊᓛᓍ" ) )
                {
                    Container.CircularGauges[0].Name = StringDecoder.a( "ᒭᓎᓏᓊᓞᓕᓝ" );
                    // Mark container dirty
                    this.Tag.SetDirty( true );
                    // Notify designer host about changes
                    this.RaiseComponentChanged( null, null, null );
                    AutoRunWizard();
                }


                // Update component markup
                if( this.Tag.IsDirty )
                {
                    // Locate the markup writer via reflection
                    Assembly[] RunTimeAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                    Assembly asm = null;
                    foreach( Assembly tmpAsm in RunTimeAssemblies )
                    {
                        string tmpAsmName = tmpAsm.FullName.Substring( 0, tmpAsm.FullName.IndexOf( StringDecoder.a( "ᒕ" ) ) );
                        if( tmpAsmName == StringDecoder.a( "ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒗᓀᓎᓋᒗᒭᓎᓜᓒᓐᓗᒗᒬᓕᓒᓎᓗᓝ" ) )
                        {
                            asm = tmpAsm;
                        }
                    }

                    Type controlType = asm.GetType( StringDecoder.a( "ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒗᓀᓎᓋᒗᒭᓎᓜᓒᓐᓗᒗᒲᓗᓝᓎᓛᓘᓙᒗᒲᓀᓎᓋᒮᓕᓎᓖᓎᓗᓝᒭᓎᓜᓒᓐᓗᓎᓛ" ) );
                    MethodInfo method = controlType.GetMethod( StringDecoder.a( "ᒸᓗᒼᓊᓟᓎ" ) );
                    method.Invoke( this.Tag, null );
                }
            
                // Update designer image file from time to time
                if( Container.ImageType == ImageType.Flash )
                {
                    Container.ImageType = ImageType.Png;
                    if( this.imageDirty )
                    {
                        Container.SaveAsImage( this.tempImageFile );
                        this.imageDirty = false;
                    }
                    Container.ImageType = ImageType.Flash;
                }
                else if( this.imageDirty )
                {
                    ImageType ImageType = Container.ImageType;
                    Container.ImageType = ImageType.Bmp;
                    Container.SaveAsImage( this.tempImageFile );
                    Container.ImageType = ImageType;
                    this.imageDirty = false;
                }

                // Generate Image Control
                StringWriter    Sw = new StringWriter();
                HtmlTextWriter  Htw = new HtmlTextWriter( Sw );
                System.Web.UI.WebControls.Image Img = new System.Web.UI.WebControls.Image();
                Img.Width = Container.Width;
                Img.Height = Container.Height;
                Img.ImageUrl = StringDecoder.a( "ᓏᓒᓕᓎᒣᒘᒘ" ) + this.tempImageFile;

                // Set image control style
                foreach( string Key in Container.Style.Keys )
                {
                    Img.Style[Key] = Container.Style[Key];
                }

                // Write image control to the html writer
                Img.RenderControl( Htw );
                Img.Dispose();

                returnValue = System.Web.HttpUtility.UrlDecode( Sw.ToString() );

            }
            catch( Exception ex )
            {
                // Handle general errors
                string targetSiteText = "";
                string stackTraceText = "";
                if( ex.TargetSite != null )
                {
                    targetSiteText = string.Format( StringDecoder.a( "ᒥᓝᓛᒧᒥᓝᓍᒧᒽᓊᓛᓐᓎᓝᒉᒼᓒᓝᓎᒣᒉᒖᒉᓤᒙᓦᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ" ), ex.TargetSite );
                }
                if( ex.StackTrace.Length > 0 )
                {
                    stackTraceText = string.Format( StringDecoder.a( "ᒥᓝᓛᒧᒥᓝᓍᒧᒼᓝᓊᓌᓔᒉᒽᓛᓊᓌᓎᒣᒉᒖᒉᓤᒙᓦᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ" ), ex.StackTrace );
                }
				returnValue = string.Format( StringDecoder.a( "ᒥᓝᓊᓋᓕᓎᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒝᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒉᓜᓝᓢᓕᓎᒦᒋᓏᓘᓗᓝᒖᓏᓊᓖᓒᓕᓢᒣᒽᓊᓑᓘᓖᓊᒤᓏᓘᓗᓝᒖᓜᓒᓣᓎᒣᒡᓙᓝᒤᓌᓘᓕᓘᓛᒣᓋᓞᓝᓝᓘᓗᓝᓎᓡᓝᒤᓋᓊᓌᓔᓐᓛᓘᓞᓗᓍᒖᓌᓘᓕᓘᓛᒣᓋᓞᓝᓝᓘᓗᓏᓊᓌᓎᒤᓋᓘᓛᓍᓎᓛᒣᒉᓜᓘᓕᓒᓍᒉᒚᓙᓡᒤᓋᓘᓛᓍᓎᓛᒖᓝᓘᓙᒖᓌᓘᓕᓘᓛᒣᓋᓞᓝᓝᓘᓗᓑᓒᓐᓑᓕᓒᓐᓑᓝᒤᓋᓘᓛᓍᓎᓛᒖᓕᓎᓏᓝᒖᓌᓘᓕᓘᓛᒣᓋᓞᓝᓝᓘᓗᓑᓒᓐᓑᓕᓒᓐᓑᓝᒤᓋᓘᓛᓍᓎᓛᒖᓋᓘᓝᓝᓘᓖᒖᓌᓘᓕᓘᓛᒣᓋᓞᓝᓝᓘᓗᓜᓑᓊᓍᓘᓠᒤᓋᓘᓛᓍᓎᓛᒖᓛᓒᓐᓑᓝᒖᓌᓘᓕᓘᓛᒣᓋᓞᓝᓝᓘᓗᓜᓑᓊᓍᓘᓠᒋᒧᒥᓝᓛᒧᒥᓝᓍᒧᒥᓜᓙᓊᓗᒉᓜᓝᓢᓕᓎᒦᒋᓏᓘᓗᓝᒖᓠᓎᓒᓐᓑᓝᒣᓋᓘᓕᓍᒋᒧᒭᓞᓗᓍᓊᓜᒉᒰᓊᓞᓐᓎᓜᒥᒘᓜᓙᓊᓗᒧᒉᒖᒉᓤᒙᓦᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧᓤᒚᓦᓤᒛᓦᒥᒘᓝᓊᓋᓕᓎᒧ" ), ex.Message, targetSiteText, stackTraceText );
            }

			// return Html markup
			return returnValue;
		}


        /// <summary>
        /// Mark control dirty and updates designer host
        /// </summary>
		internal void NotifyComponentChanged()
		{
			this.Tag.SetDirty( true );
			this.RaiseComponentChanging( null );
			this.RaiseComponentChanged( null, null, null );
		}


        /// <summary>
        /// Refreshes control and all of it elements image
        /// </summary>
        internal void RefreshGauge()
        {
            GetActionList().b();

            UpdateDesignTimeHtml();

            // Allows renderer to get results
            Application.DoEvents();

            this.useCachedHtml = true;
            GetActionList().aki();
            UpdateDesignTimeHtml();
        }

		/// <summary>
		/// Overrides component changes and notifies the HTML representation
		/// of the control that it needs to be updated.
		/// </summary>
		protected override void OnDataSourceChanged(bool forceUpdateView)
		{
			base.OnDataSourceChanged( forceUpdateView );
		}

		/// <summary>
		/// Gets the data source that will be displayed at design-time.
		/// </summary>
		public object GetDataSource()
		{
			object ds = null;

			string dataSourceID = null;
			DataBinding boundData = this.DataBindings[StringDecoder.a( "ᒭᓊᓝᓊᒼᓘᓞᓛᓌᓎ" )];
			if (boundData != null) 
			{
				dataSourceID = boundData.Expression;
			}

			// Attempt to locate the data source control referenced
			// by the DataSourceID param.
			if( dataSourceID != null ) 
			{
				ISite site = this.Component.Site;

				if( site != null ) 
				{
					IContainer container = (IContainer)site.GetService(typeof(IContainer));

					if( container != null ) 
					{
						// get the control on the designer surface for the specified DataSource ID
						ds = container.Components[dataSourceID];

						if (!GaugeCore.ajw(ds)) 
						{
							ds = null;
						}
					}
				}
			}
			return ds;
		}


        /// <summary>
        /// Standard Designer Verbs Collection.
        /// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerb[] verbs = new DesignerVerb[]{ new DesignerVerb(StringDecoder.a( "ᓀᓒᓣᓊᓛᓍ" ), new EventHandler(this.OnWizard)),
                                                           new DesignerVerb(StringDecoder.a( "ᒵᓘᓊᓍᒉᒽᓎᓖᓙᓕᓊᓝᓎ" ), new EventHandler(this.OnImportProperties)),
                                                           new DesignerVerb(StringDecoder.a( "ᒼᓊᓟᓎᒉᒽᓎᓖᓙᓕᓊᓝᓎ" ), new EventHandler(this.OnExportProperties)),
                                                           new DesignerVerb(StringDecoder.a( "ᒻᓎᓜᓎᓝ" ), new EventHandler(this.OnReset))};
                return new DesignerVerbCollection(verbs);
			}
		}


        /// <summary>
        /// OnWizard event.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
		private void OnWizard(object sender, EventArgs e)
        {
            // Don't check for non GaugeContainer controls
            if( this.Component == null || !(this.Component is GaugeContainer) )
            {
                return;
            }

			GaugeContainer Container = (GaugeContainer)this.Component;

            // Clear selection and refresh design-time image
            Container.ch.a( (DesignElement)null );
            NotifyComponentChanged();
            this.useCachedHtml = true;
            this.GetActionList().b();
            UpdateDesignTimeHtml();

            // Allows renderer to get results
            Application.DoEvents();

            this.useCachedHtml = true;
            this.GetActionList().aki();
            UpdateDesignTimeHtml();

            // Show non modal wizard
            OpenIDE_Wizard( Container, true, false );
		}


        /// <summary>
        /// Background color changed event.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void wizardForm_BackColorChanged( object sender, EventArgs e )
        {
            UpdateDesignTimeHtml();
        }

        /// <summary>
        /// Auto runs wizard if it is enabled in the registry.
        /// </summary>
        public void AutoRunWizard()
        {
            if (this.Component != null && (this.Component is GaugeContainer))
            {
                // Get container reference
                GaugeContainer Container = (GaugeContainer)this.Component;

                // Check if to run wizard
                bool autoRun = true;

                try
                {
                    string keyName = StringDecoder.a( "ᒼᒸᒯᒽᓀᒪᒻᒮᓅᒭᓞᓗᓍᓊᓜᒉᒼᓘᓏᓝᓠᓊᓛᓎᓅᒰᓊᓞᓐᓎᓜᓅᓀᓎᓋᒬᓘᓗᓝᓛᓘᓕᒿᒼᒛᒙᒙᒡ" );
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName);

                    int value = (int)key.GetValue( StringDecoder.a( "ᒪᓞᓝᓘᒻᓞᓗᓀᓒᓣᓊᓛᓍ" ) );

                    if( value == 0 )
                    {
                        // auto run is disabled
                        autoRun = false;
                    }
                }
                catch( Exception)
                {
                }

                if( autoRun )
                {
                    OpenIDE_Wizard( Container, false, true );
                }
            }
        }

        /// <summary>
        /// Runs IDE Wizard
        /// </summary>
        /// <param name="Container">Gauge container instance</param>
        /// <param name="nonModalWizard">Opens wizard non modal if set</param>
        /// <param name="checkRegistration">Asks to disable auto run if the wizard is missing</param>
        private void OpenIDE_Wizard( object Container, bool nonModalWizard, bool checkRegistration )
        {
            LoadIDE_Wizard( checkRegistration );

            // check if wizard is available
            if( this.wizardAssembly != null )
            {
                Form ideForm = (Form)this.wizardAssembly.CreateInstance( StringDecoder.a( "ᒭᓞᓗᓍᓊᓜᒗᒰᓊᓞᓐᓎᓜᒗᓀᓒᓣᓊᓛᓍᒗᒭᓞᓗᓍᓊᓜᒰᓊᓞᓐᓎᓀᓒᓣᓊᓛᓍᒯᓘᓛᓖ" ) );
                Type controlType = ideForm.GetType();

                string methodName = StringDecoder.a( "ᒼᓎᓝᒰᓊᓞᓐᓎᒬᓘᓗᓝᓛᓘᓕ" );
                MethodInfo method = controlType.GetMethod( methodName, new Type[] { typeof( object ), typeof( bool ), typeof( IDesignerHost ) } );

                // Get the Designer Host 
                IDesignerHost host = this.GetService( typeof( IDesignerHost ) ) as IDesignerHost;

                // Pass the container to the wizard
                method.Invoke( ideForm, new object[] { Container, nonModalWizard, host } );

                // Shows wizard
                ideForm.BackColorChanged += new EventHandler( wizardForm_BackColorChanged );
                ideForm.ShowDialog( Form.ActiveForm );
                IsDirty = true;
                RaiseComponentChanged( null, null, null );
                ideForm.BackColorChanged -= new EventHandler( wizardForm_BackColorChanged );
            }
        }

        /// <summary>
        /// Loads IDE Wizard
        /// </summary>
        /// <param name="checkRegistration">Asks to disable auto run if the wizard is missing</param>
        private void LoadIDE_Wizard( bool checkRegistration )
        {
            // Load wizard assembly
            if( this.wizardAssembly == null )
            {
                string assemblyPath = "";
               
                try
                {
                    // Read installation path
                    string keyName = StringDecoder.a( "ᒼᒸᒯᒽᓀᒪᒻᒮᓅᒭᓞᓗᓍᓊᓜᒉᒼᓘᓏᓝᓠᓊᓛᓎᓅᒰᓊᓞᓐᓎᓜᓅᓀᓎᓋᒬᓘᓗᓝᓛᓘᓕᒿᒼᒛᒙᒙᒡ" );
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName);

                    assemblyPath = (string)key.GetValue( StringDecoder.a( "ᒲᓗᓜᓝᓊᓕᓕᒭᓒᓛ" ) ) + StringDecoder.a( "ᓅᓀᓒᓣᓊᓛᓍᓅᒭᓞᓗᓍᓊᓜᒰᓊᓞᓐᓎᓀᓒᓣᓊᓛᓍᒗᓍᓕᓕ" );

                    this.wizardAssembly = Assembly.LoadFrom(assemblyPath);
                }
                catch( Exception)
                {
                }
            }
            if( this.wizardAssembly == null )
            {
                if( checkRegistration )
                {
                    if( MessageBox.Show(
                        StringDecoder.a( "ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓕᓘᓌᓊᓝᓎᒉᓝᓑᓎᒉᒭᓞᓗᓍᓊᓜᒉᒰᓊᓞᓐᓎᒉᓀᓒᓣᓊᓛᓍᒉᓊᓜᓜᓎᓖᓋᓕᓢᒉᓏᓒᓕᓎᒗᒉᓀᓘᓞᓕᓍᒉᓢᓘᓞᒉᓕᓒᓔᓎᒉᓝᓘᒉᓕᓘᓊᓍᒉᓒᓝᒉᓝᓑᓎᒉᓗᓎᓡᓝᒉᓝᓒᓖᓎᒨ" ),
                        StringDecoder.a( "ᒭᓞᓗᓍᓊᓜᒉᒰᓊᓞᓐᓎᒉᓏᓘᓛᒉᒗᒷᒮᒽᒉᓀᓒᓣᓊᓛᓍ" ), MessageBoxButtons.YesNo ) == DialogResult.No )
                    {
                        // Disable auto run
                        try
                        {
                            string keyName = StringDecoder.a( "ᒼᒸᒯᒽᓀᒪᒻᒮᓅᒭᓞᓗᓍᓊᓜᒉᒼᓘᓏᓝᓠᓊᓛᓎᓅᒰᓊᓞᓐᓎᓜᓅᓀᓎᓋᒬᓘᓗᓝᓛᓘᓕᒿᒼᒛᒙᒙᒡ" );
                            RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName);

                            if( key != null )
                            {
                                key = Registry.LocalMachine.OpenSubKey(keyName, true);
                                key.SetValue( StringDecoder.a( "ᒪᓞᓝᓘᒻᓞᓗᓀᓒᓣᓊᓛᓍ" ), 0 );
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    MessageBox.Show(
                        StringDecoder.a( "ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓕᓘᓌᓊᓝᓎᒉᓝᓑᓎᒉᒭᓞᓗᓍᓊᓜᒉᒰᓊᓞᓐᓎᒉᓀᓒᓣᓊᓛᓍᒉᓊᓜᓜᓎᓖᓋᓕᓢᒉᓏᓒᓕᓎᒗ" ),
                        StringDecoder.a( "ᒭᓞᓗᓍᓊᓜᒉᒰᓊᓞᓐᓎᒉᓏᓘᓛᒉᒗᒷᒮᒽᒉᓀᓒᓣᓊᓛᓍ" ) );
                }
            }
        }

        /// <summary>
        /// OnExportProperties event.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void OnExportProperties(object sender, EventArgs e)
        {
            // Don't check for non GaugeContainer controls
            if( this.Component == null || !(this.Component is GaugeContainer) )
            {
                return;
            }

            GaugeContainer Container = (GaugeContainer)this.Component;

            // Load wizard assembly
            LoadIDE_Wizard( true );

            // check if wizard is available
            if( this.wizardAssembly != null )
            {
                try
                {
                    Form ideForm = (Form)this.wizardAssembly.CreateInstance( StringDecoder.a( "ᒭᓞᓗᓍᓊᓜᒗᒰᓊᓞᓐᓎᓜᒗᓀᓒᓣᓊᓛᓍᒗᒽᓎᓖᓙᓕᓊᓝᓎᒼᓊᓟᓎᒯᓘᓛᓖ" ) );
                    Type controlType = ideForm.GetType();

                    string methodName = StringDecoder.a( "ᒼᓎᓝᒰᓊᓞᓐᓎᒬᓘᓗᓝᓛᓘᓕ" );
                    MethodInfo method = controlType.GetMethod( methodName, new Type[] { typeof( object ), typeof( IDesignerHost ) } );

                    // Get the Designer Host 
                    IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

                    // Shows wizard
                    method.Invoke( ideForm, new object[] { Container, host } );
                    ideForm.ShowDialog( Form.ActiveForm );
                }
                catch
                {}
            }
        }


        /// <summary>
        /// OnImportProperties event.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void OnImportProperties(object sender, EventArgs e)
        {
            // Don't check for non GaugeContainer controls
            if( this.Component == null || !(this.Component is GaugeContainer) )
            {
                return;
            }

            GaugeContainer Container = (GaugeContainer)this.Component;

            // Load wizard assembly
            LoadIDE_Wizard( true );

            // check if wizard is available
            if( this.wizardAssembly != null )
            {
                try
                {
                    GaugeContainer Container1 = (GaugeContainer)this.Component;
                    Container1.ch.a( (DesignElement)null );
                    NotifyComponentChanged();
                    this.useCachedHtml = true;
                    this.GetActionList().b();
                    UpdateDesignTimeHtml();

                    // Allows renderer to get results
                    Application.DoEvents();

                    this.useCachedHtml = true;
                    this.GetActionList().aki();
                    UpdateDesignTimeHtml();

                    Form ideForm = (Form)this.wizardAssembly.CreateInstance( StringDecoder.a( "ᒭᓞᓗᓍᓊᓜᒗᒰᓊᓞᓐᓎᓜᒗᓀᓒᓣᓊᓛᓍᒗᒽᓎᓖᓙᓕᓊᓝᓎᒵᓘᓊᓍᒯᓘᓛᓖ" ) );
                    Type controlType = ideForm.GetType();

                    string methodName = StringDecoder.a( "ᒼᓎᓝᒰᓊᓞᓐᓎᒬᓘᓗᓝᓛᓘᓕ" );
                    MethodInfo method = controlType.GetMethod( methodName, new Type[] { typeof( object ), typeof( IDesignerHost ) } );

                    // Get the Designer Host 
                    IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

                    // Shows wizard
                    method.Invoke( ideForm, new object[] { Container, host } );
                    ideForm.BackColorChanged += new EventHandler( wizardForm_BackColorChanged );
                    ideForm.ShowDialog( Form.ActiveForm );
                    IsDirty = true;
                    RaiseComponentChanged( null, null, null );
                    ideForm.BackColorChanged -= new EventHandler( wizardForm_BackColorChanged );
                }
                catch
                {}
            }
        }


        /// <summary>
        /// Returns position in component relative coordinates.
        /// </summary>
        /// <param name="e">Ebent arguments.</param>
        /// <returns>Return value.</returns>
        private Point GetDesignerLocation( DesignerRegionMouseEventArgs e )
        {
            // Get design-time element of the control
            object element = this.Behavior.DesignTimeElement;

            // Define return value
            Point location;

            try
            {
                // Get reflection assemblies
                Assembly[] RunTimeAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                Assembly hostAssembly = null;

                // Loop through all assemblies and choose the required one
                foreach( Assembly tmpAsm in RunTimeAssemblies )
                {
                    string tmpAsmName = tmpAsm.FullName.Substring( 0, tmpAsm.FullName.IndexOf( StringDecoder.a( "ᒕ" ) ) );
                    if( tmpAsmName == StringDecoder.a( "ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒗᒿᓒᓜᓞᓊᓕᒼᓝᓞᓍᓒᓘᒗᓀᓎᓋ" ) )
                    {
                        hostAssembly = tmpAsm;
                    }
                }

                // Get all required reflection types
                Type elementType = hostAssembly.GetType( StringDecoder.a( "ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒗᒿᓒᓜᓞᓊᓕᒼᓝᓞᓍᓒᓘᒗᓀᓎᓋᒗᒲᓗᓝᓎᓛᓘᓙᒗᒽᓛᓒᓍᓎᓗᓝᒗᒲᒱᒽᒶᒵᒮᓕᓎᓖᓎᓗᓝ" ) );
                Type extendedElementType = hostAssembly.GetType( StringDecoder.a( "ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒗᒿᓒᓜᓞᓊᓕᒼᓝᓞᓍᓒᓘᒗᓀᓎᓋᒗᒲᓗᓝᓎᓛᓘᓙᒗᒽᓛᓒᓍᓎᓗᓝᒗᒲᒱᒽᒶᒵᒮᓕᓎᓖᓎᓗᓝᒛ" ) );
                Type styleType = hostAssembly.GetType( StringDecoder.a( "ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒗᒿᓒᓜᓞᓊᓕᒼᓝᓞᓍᓒᓘᒗᓀᓎᓋᒗᒲᓗᓝᓎᓛᓘᓙᒗᒽᓛᓒᓍᓎᓗᓝᒗᒲᒱᒽᒶᒵᒼᓝᓢᓕᓎ" ) );
                Type documentType = hostAssembly.GetType( StringDecoder.a( "ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒗᒿᓒᓜᓞᓊᓕᒼᓝᓞᓍᓒᓘᒗᓀᓎᓋᒗᒲᓗᓝᓎᓛᓘᓙᒗᒽᓛᓒᓍᓎᓗᓝᒗᒲᒱᒽᒶᒵᒭᓘᓌᓞᓖᓎᓗᓝᒛ" ) );
                Type behaviorType = hostAssembly.GetType( StringDecoder.a( "ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒗᒿᓒᓜᓞᓊᓕᒼᓝᓞᓍᓒᓘᒗᓀᓎᓋᒗᓀᓎᓋᒯᓘᓛᓖᓜᒗᒲᓍᓎᓗᓝᓒᓝᓢᒫᓎᓑᓊᓟᓒᓘᓛ" ) );
                Type eventObjectType = hostAssembly.GetType( StringDecoder.a( "ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒗᒿᓒᓜᓞᓊᓕᒼᓝᓞᓍᓒᓘᒗᓀᓎᓋᒗᒲᓗᓝᓎᓛᓘᓙᒗᒽᓛᓒᓍᓎᓗᓝᒗᒲᒱᒽᒶᒵᒮᓟᓎᓗᓝᒸᓋᓓ" ) );

                // Define default offsets
                int nodeOffsetX = 0;
                int nodeOffsetY = 0;

                // Check element style
                bool isValid = false;
                object style = elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒼᓝᓢᓕᓎ" ) ).Invoke( element, null );
                if( style != null )
                {
                    string attrValue = (string)styleType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒹᓘᓜᓒᓝᓒᓘᓗ" ) ).Invoke( style, null );
                    if( attrValue != null && attrValue.ToLower() == StringDecoder.a( "ᓊᓋᓜᓘᓕᓞᓝᓎ" ) )
                    {
                        isValid = true;
                        nodeOffsetX = (int)styleType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒹᓒᓡᓎᓕᒵᓎᓏᓝ" ) ).Invoke( style, null );
                        nodeOffsetY = (int)styleType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒹᓒᓡᓎᓕᒽᓘᓙ" ) ).Invoke( style, null );
                    }
                    else if( attrValue != null && attrValue.ToLower() == StringDecoder.a( "ᓛᓎᓕᓊᓝᓒᓟᓎ" ) )
                    {
                        nodeOffsetX += (int)styleType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒹᓒᓡᓎᓕᒵᓎᓏᓝ" ) ).Invoke( style, null );
                        nodeOffsetY += (int)styleType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒹᓒᓡᓎᓕᒽᓘᓙ" ) ).Invoke( style, null );
                    }
                }

                if( isValid )
                {
                    // Apply offsets of the parent elements
                    object curNode = elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒹᓊᓛᓎᓗᓝᒮᓕᓎᓖᓎᓗᓝ" ) ).Invoke( element, null );
                    while( curNode != null )
                    {
                        object nodeStyle = elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒼᓝᓢᓕᓎ" ) ).Invoke( curNode, null );
                        if( nodeStyle != null )
                        {
                            string attrValue = (string)styleType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒹᓘᓜᓒᓝᓒᓘᓗ" ) ).Invoke( nodeStyle, null );
                            if( attrValue != null && attrValue.ToLower() == StringDecoder.a( "ᓊᓋᓜᓘᓕᓞᓝᓎ" ) )
                            {
                                nodeOffsetX += (int)styleType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒹᓒᓡᓎᓕᒵᓎᓏᓝ" ) ).Invoke( nodeStyle, null );
                                nodeOffsetY += (int)styleType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒹᓒᓡᓎᓕᒽᓘᓙ" ) ).Invoke( nodeStyle, null );
                            }
                        }
                        curNode = elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒹᓊᓛᓎᓗᓝᒮᓕᓎᓖᓎᓗᓝ" ) ).Invoke( curNode, null );
                    }
                }
                else if( elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒸᓏᓏᓜᓎᓝᒹᓊᓛᓎᓗᓝ" ) ).Invoke( element, null ) != null )
                {
                    // Apply offsets of the element and its offset parents
                    nodeOffsetX += (int)elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒸᓏᓏᓜᓎᓝᒵᓎᓏᓝ" ) ).Invoke( element, null );
                    nodeOffsetY += (int)elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒸᓏᓏᓜᓎᓝᒽᓘᓙ" ) ).Invoke( element, null );
                    object pNode = elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒸᓏᓏᓜᓎᓝᒹᓊᓛᓎᓗᓝ" ) ).Invoke( element, null );
                    while( pNode != null )
                    {
                        string tagName = (string)elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒽᓊᓐᒷᓊᓖᓎ" ) ).Invoke( pNode, null );
                        tagName = tagName.ToLower();
                        nodeOffsetX += (int)elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒸᓏᓏᓜᓎᓝᒵᓎᓏᓝ" ) ).Invoke( pNode, null );
                        nodeOffsetY += (int)elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒸᓏᓏᓜᓎᓝᒽᓘᓙ" ) ).Invoke( pNode, null );

                        if( extendedElementType.IsInstanceOfType( pNode ) )
                        {
                            nodeOffsetX -= (int)extendedElementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒼᓌᓛᓘᓕᓕᒵᓎᓏᓝ" ) ).Invoke( pNode, null );
                            nodeOffsetY -= (int)extendedElementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒼᓌᓛᓘᓕᓕᒽᓘᓙ" ) ).Invoke( pNode, null );
                        }

                        if( tagName != StringDecoder.a( "ᓝᓊᓋᓕᓎ" ) && tagName != StringDecoder.a( "ᓋᓘᓍᓢ" ) && tagName != StringDecoder.a( "ᓑᓝᓖᓕ" ) && 
                            tagName != StringDecoder.a( "ᓍᓒᓟ" ) && extendedElementType.IsInstanceOfType( pNode ) )
                        {
                            nodeOffsetX += (int)extendedElementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒬᓕᓒᓎᓗᓝᒵᓎᓏᓝ" ) ).Invoke( pNode, null );
                            nodeOffsetY += (int)extendedElementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒬᓕᓒᓎᓗᓝᒽᓘᓙ" ) ).Invoke( pNode, null );
                        }

                        pNode = elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒸᓏᓏᓜᓎᓝᒹᓊᓛᓎᓗᓝ" ) ).Invoke( pNode, null );
                    }                
                }

                // Apply document scrolling if required...
                if( isValid )
                {
                    object document = elementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒭᓘᓌᓞᓖᓎᓗᓝ" ) ).Invoke( element, null );
                    if( documentType.IsInstanceOfType( document ) )
                    {
                        object body = documentType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒫᓘᓍᓢ" ) ).Invoke( document, null );
                        if( body != null && extendedElementType.IsInstanceOfType( body ) )
                        {
                            nodeOffsetX -= (int)extendedElementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒼᓌᓛᓘᓕᓕᒵᓎᓏᓝ" ) ).Invoke( body, null );
                            nodeOffsetY -= (int)extendedElementType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒼᓌᓛᓘᓕᓕᒽᓘᓙ" ) ).Invoke( body, null );
                        }
                    }
                }

                // Get current event object of the behavior
                object eventObject = behaviorType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒱᒽᒶᒵᒮᓟᓎᓗᓝ" ), 
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic ).Invoke( this.Behavior, null );

                // Update offset with event position
                int x = (int)eventObjectType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒬᓕᓒᓎᓗᓝᓁ" ) ).Invoke( eventObject, null );
                int y = (int)eventObjectType.GetMethod( StringDecoder.a( "ᒰᓎᓝᒬᓕᓒᓎᓗᓝᓂ" ) ).Invoke( eventObject, null );
                location = new Point( x - nodeOffsetX, y - nodeOffsetY );
            }
            catch
            {
                // Use location of the designer region event
                location = e.Location;
            }

            // Return value
            return location;
        }


        /// <summary>
        /// OnClick event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnClick(DesignerRegionMouseEventArgs e)
        {
			// Get assigned component
			GaugeContainer Container = (GaugeContainer)this.Component;
            Container.cl = this;

            // Define location for hit test
            Point designerLocation = GetDesignerLocation( e );

			// Process hit test
            HitTestResult Result = Container.HitTest( designerLocation.X, designerLocation.Y );

            // Check if result has different selection
            DesignElement Sel = Result.Object as DesignElement;
            if( Container.ch.a() != Sel )
            {
                if( Sel != null )
                {

                    // Display hit result
                    Container.ch.a( Sel );
                    NotifyComponentChanged();
                    this.useCachedHtml = true;
                    this.GetActionList().b();
                    UpdateDesignTimeHtml();

                    // Allows renderer to get results
                    Application.DoEvents();

                    this.useCachedHtml = true;
                    this.GetActionList().aki();
                    UpdateDesignTimeHtml();
                }
                else
                {
                    // Display hit result
                    Container.ch.a( (DesignElement)null );
                    NotifyComponentChanged();
                    this.useCachedHtml = true;
                    this.GetActionList().b();
                    UpdateDesignTimeHtml();

                    // Allows renderer to get results
                    Application.DoEvents();

                    this.useCachedHtml = true;
                    this.GetActionList().aki();
                    UpdateDesignTimeHtml();
                }
            }
        }


        /// <summary>
        /// Background_Changed event.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
		private void Background_Changed(
            object sender,
            EventArgs e )
		{
            // Ensure there is a valid component
            if( this.Component != null && this.selectionService.PrimarySelection != this.Component )
            {
                // Clear designer selection
                GaugeContainer Container = (GaugeContainer)this.Component;
                Container.ch.a( (DesignElement)null );
                NotifyComponentChanged();
            }
		}


        /// <summary>
        /// ActionLists property get.
        /// </summary>
        private GaugeActionList GetActionList()
        {
            if( this.actionList == null )
            {
                this.actionList = new GaugeActionList( this );
            }
            return this.actionList;
        }

        /// <summary>
        /// ActionLists get property.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Create Action list
                DesignerActionListCollection actionLists = new DesignerActionListCollection();
                GaugeContainer Container = (GaugeContainer)this.Component;
                if( Container.a() == null )
                {
                    actionLists.AddRange( base.ActionLists );
                }
                actionLists.Add( GetActionList() );
                return actionLists;
            }
        }


        /// <summary>
        /// Resets property.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void OnReset(object sender, EventArgs e)
        {
            // Don't check for non GaugeContainer controls
            if( this.Component == null || !(this.Component is GaugeContainer) )
            {
                return;
            }

			GaugeContainer Container = (GaugeContainer)this.Component;

            // Load wizard assembly
            LoadIDE_Wizard( true );

            // check if wizard is available
            if( this.wizardAssembly != null )
            {
                try
                {
                    GaugeContainer Container1 = (GaugeContainer)this.Component;
                    Container1.ch.a( (DesignElement)null );
                    NotifyComponentChanged();
                    this.useCachedHtml = true;
                    this.GetActionList().b();
                    UpdateDesignTimeHtml();

                    // Allows renderer to get results
                    Application.DoEvents();

                    this.useCachedHtml = true;
                    this.GetActionList().aki();
                    UpdateDesignTimeHtml();


                    Form ideForm = (Form)this.wizardAssembly.CreateInstance( StringDecoder.a( "ᒭᓞᓗᓍᓊᓜᒗᒰᓊᓞᓐᓎᓜᒗᓀᓒᓣᓊᓛᓍᒗᒰᓊᓞᓐᓎᒻᓎᓜᓎᓝᒯᓘᓛᓖ" ) );
                    if( ideForm.ShowDialog( Form.ActiveForm ) == DialogResult.OK )
                    {

                        // check if all
                        bool all = true;
                        {
                            PropertyInfo allProp = ideForm.GetType().GetProperty( StringDecoder.a( "ᒻᓎᓜᓎᓝᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎᒸᓗᓕᓢ" ) );
                            all = (bool)allProp.GetValue( ideForm, new object[0] );
                        }


                        // Save SerializableContent & NonSerializableContent
                        string ss = Container.Serializer.SerializableContent;
                        string sn = Container.Serializer.NonSerializableContent;

                        // Set serialization content
                        Container.Serializer.Content = all ? SerializationContent.All : SerializationContent.Custom;

                        // Append Custom content to the end of the Non-Serialized data
                        if( Container.Serializer.NonSerializableContent.Length > 0 )
                        {
                            Container.Serializer.NonSerializableContent += StringDecoder.a( "ᒕᒉ" );
                        }

                        Container.Serializer.NonSerializableContent += StringDecoder.a( "ᒰᓊᓞᓐᓎᒬᓘᓛᓎᒗᒼᓒᓣᓎ" );
                        if( Container.Serializer.SerializableContent.Length == 0 )
                        {
                            Container.Serializer.SerializableContent = StringDecoder.a( "ᒓᒗᒓ" );
                        }
                
                        // Do Reset
                        Container.Serializer.Reset();

                        // Add default circular and values gauges if custom content and they are empty
                        if( !all && Container.CircularGauges.Count == 0 &&
                            Container.LinearGauges.Count == 0 && Container.NumericIndicators.Count == 0 &&
                            Container.Values.Count == 0 )
                        {
                            Container.CircularGauges.Add( StringDecoder.a( "ᒭᓎᓏᓊᓞᓕᓝ" ) );
                            Container.Values.Add( StringDecoder.a( "ᒭᓎᓏᓊᓞᓕᓝ" ) );
                        }

                        Container.Serializer.SerializableContent = ss;
                        Container.Serializer.NonSerializableContent = sn;

                        // Mark control dirty
                        IsDirty = true;
                        RaiseComponentChanged( null, null, null );

                        // Check if images need to be updated
                        UpdateDesignTimeHtml();
                    }
                }
                catch
                {}
            }
        }
	}
	#endregion
}
