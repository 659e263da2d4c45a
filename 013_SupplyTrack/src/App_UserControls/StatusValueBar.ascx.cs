namespace SupplyTrack.WEB.UserControls
{    
    using System.Drawing;
    using Dundas.Gauges.WebControl;
    using SupplyTrack.Objects;

    /// <summary>
    /// This class handle the status bar with current value and critical mark. 
    /// </summary>
    public partial class StatusValueBar : System.Web.UI.UserControl
    {
        /// <summary>
        /// Gets or sets the max value for both The current value and critical mark. 
        /// </summary>
        public double MaximumValue
        {
            get 
            {
                return this.Scale.Maximum;
            }

            set
            {
                if(value > 0)
                {
                   this.Scale.Minimum = 0;
                   this.Scale.Maximum = value;
                   this.Container.Visible = true;
                }
                else
                {
                    this.Container.Visible = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of critical mark.
        /// </summary>
        public double CriticalValue
        {
            get
            {
                return this.PointerCritical.Value;
            }

            set
            {
                this.PointerCritical.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the progress bar.
        /// </summary>
        public double CurrentValue
        {
            get
            {
                return this.PointerCurrent.Value;
            }

            set
            {
                this.PointerCurrent.Value = value;
            }
        }

        private LinearGauge Gauge
        {
            get
            {
                return this.Container.LinearGauges["AccountBalance"];
            }
        }

        private LinearScale Scale
        {
            get
            {
                return this.Gauge.Scales["Limits"];
            }
        }

        private LinearPointer PointerCurrent
        {
            get
            {
                return this.Gauge.Pointers["Balance"];
            }
        }

        private LinearPointer PointerCritical
        {
            get
            {
                return this.Gauge.Pointers["Minimum"];
            }
        }

        private GaugeLabel LabelCurrent
        {
            get
            {
                // Labels are direct child of container not the gauge, it's a dundas thing. 
                return this.Container.Labels["Balance"];
            }
        }

        private GaugeLabel LabelCritical
        {
            get
            {
                // Labels are direct child of container not the gauge, it's a dundas thing. 
                return this.Container.Labels["Minimum"];
            }
        }
        
        /// <summary>
        /// Paint and refresh the progress bar and critical mark.
        /// </summary>
        public void Refresh()
        {
            float newCriticalValue = (float)this.CriticalValue;
            float newMaximum = (float)this.MaximumValue;
            float newCurrentValue = (float)this.CurrentValue;

            // Max value validation to show kind, could't paint with a negative value. 
            if (newMaximum > 0)
            {
                float criticalValueOriginal = newCriticalValue;
                float maximumOriginal = newMaximum;
                float currentOriginal = newCurrentValue;

                // Current value in limits validation. 
                if (newCurrentValue > newMaximum)
                {
                    newCurrentValue = newMaximum;
                }
                else if (newCurrentValue < 0)
                {
                    newCurrentValue = 0;
                }

                // Critical value in limits validation.
                if (newCriticalValue > newMaximum)
                {
                    newCriticalValue = newMaximum;
                }
                else if (newCriticalValue < 0)
                {
                    newCriticalValue = 0;
                }
  
                // Compute what it measure is on screen. 
                float scaleAvalibleSize = this.Gauge.Size.Width - this.Scale.StartMargin - this.Scale.EndMargin;
                float pointerCriticalPosition = (scaleAvalibleSize * newCriticalValue) / newMaximum;
                float pointerCurrentPosition = (scaleAvalibleSize * newCurrentValue) / newMaximum;

                // Define scale and pointer colors. 
                this.Scale.FillColor = Color.FromArgb(236, 236, 236);
                this.Scale.FillGradientEndColor = Color.FromArgb(201, 201, 201);

                // If current value is in critical or under it. 
                if(currentOriginal <= criticalValueOriginal)
                {
                    this.PointerCurrent.FillColor = Color.FromArgb(206, 59, 55);
                    this.PointerCurrent.FillGradientEndColor = Color.FromArgb(169, 50, 47);
                }
                else if (currentOriginal >= maximumOriginal)
                {
                    this.PointerCurrent.FillColor = Color.FromArgb(156, 199, 70);
                    this.PointerCurrent.FillGradientEndColor = Color.FromArgb(127, 160, 58);
                }
                else
                {
                    // If current value is above critical and under maximum value. 
                    this.PointerCurrent.FillColor = Color.FromArgb(255, 143, 38);
                    this.PointerCurrent.FillGradientEndColor = Color.FromArgb(218, 118, 33);
                }

                // Draw current value label and set position. 
                this.LabelCurrent.Location.Y = 20;
                this.LabelCurrent.Location.X = this.Scale.StartMargin + pointerCurrentPosition - (this.LabelCurrent.Size.Width / 2);
                this.LabelCurrent.Text = currentOriginal.ToString("0.00");

                // Draw critical value label and set position. 
                this.LabelCritical.Location.Y = this.Gauge.Size.Height - 5 - this.LabelCritical.Size.Height;
                this.LabelCritical.Location.X = this.Scale.StartMargin + pointerCriticalPosition - (this.LabelCurrent.Size.Width / 2);
                this.LabelCritical.Text = criticalValueOriginal.ToString("0.00");
            }
        }
    }
}
