/*
 * Renders a ReaperProject's flat track list as project text. TransformText appends pieces through
 * Write: a REAPER_PROJECT header with the version and fixed render settings, then one MARKER line
 * per marker numbered from 1. One TRACK block per track follows, holding an ITEM block with a
 * nested SOURCE WAVE block for each clip, and the project's closing bracket comes last. Initialize
 * must run first so the project field is set.
 */
#pragma warning disable 1591

namespace Reaper {
    using System;
    
    
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    
    #line 1 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "14.0.0.0")]
    public class ReaperProjectTemplate : ReaperProjectTemplateBase
    {
#line hidden
        /// <summary>
        /// Create the template output
        /// </summary>
        public virtual string TransformText()
        {
            this.Write("\r\n<REAPER_PROJECT 0.1 \"");
            
            #line 5 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture( this.ReaperProject.ReaperVersion));
            
            #line default
            #line hidden
            // The render lines are constant text; nothing from the project affects them.
            this.Write("\"\r\n\tRENDER_FILE \"\"\r\n\tRENDER_PATTERN \"\"\r\n\tRENDER_RANGE 3 0.00000000000000 0.000" +
                    "00000000000\r\n\r\n");
            
            #line 9 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
 foreach(var marker in this.ReaperProject.Markers){
            
            #line default
            #line hidden
            this.Write("\t\r\n     MARKER ");
            
            #line 11 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
            // The number is the marker's list index plus one, so three markers get 1, 2 and 3.
            // IndexOf compares ReaperMarker by reference, so one instance listed twice gets its
            // first number both times.
            this.Write(this.ToStringHelper.ToStringWithCulture(this.ReaperProject.Markers.IndexOf(marker)+1));
            
            #line default
            #line hidden
            this.Write(" ");
            
            #line 11 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture(marker.Position));
            
            #line default
            #line hidden
            this.Write(" \"");
            
            #line 11 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
            // Names go inside quotes unchanged, and ParseReaperProject reads quoted marker names
            // back from between the first two quotes.
            this.Write(this.ToStringHelper.ToStringWithCulture(marker.Name));
            
            #line default
            #line hidden
            this.Write("\"\r\n ");
            
            #line 12 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
 }
            
            #line default
            #line hidden
            this.Write("\t\r\n\r\n");
            
            #line 15 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
 foreach(var track in this.ReaperProject.Tracks){
            
            #line default
            #line hidden
            // The space after TRACK matters for reading the file back, because ParseReaperProject
            // takes the text before a block's first space as its tag.
            this.Write("\t\r\n    <TRACK \r\n        NAME \"");
            
            #line 17 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture( track.Name));
            
            #line default
            #line hidden
            this.Write("\"\r\n\t    ");
            
            #line 18 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
 foreach(var ic in track.Clips) {
            
            #line default
            #line hidden
            this.Write("\t\r\n        <ITEM\r\n\t\t\tNAME \"");
            
            #line 20 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
            // Clip fields are written as stored, one per line, matching the NAME, POSITION and
            // LENGTH lines the parser looks for.
            this.Write(this.ToStringHelper.ToStringWithCulture(ic.ClipName));
            
            #line default
            #line hidden
            this.Write("\"\r\n\t\t\tPOSITION ");
            
            #line 21 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture(ic.Position));
            
            #line default
            #line hidden
            this.Write("\r\n\t\t\tLENGTH ");
            
            #line 22 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture(ic.Length));
            
            #line default
            #line hidden
            this.Write("\r\n\t\t\t<SOURCE WAVE\r\n\t\t\t\tFILE \"");
            
            #line 23 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture(ic.SourceWave));
            
            #line default
            #line hidden
            // Closes the SOURCE WAVE block and then the ITEM block.
            this.Write("\"\r\n\t\t\t>\r\n\t\t>\r\n         ");
            
            #line 26 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
}
            
            #line default
            #line hidden
            // Closes the TRACK block after its last ITEM.
            this.Write("\t\r\n\t\t\r\n\t\t>\r\n   ");
            
            #line 29 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"
}
            
            #line default
            #line hidden
            // Closes the REAPER_PROJECT block opened by the header.
            this.Write("\t\r\n\t\r\n>");
            return this.GenerationEnvironment.ToString();
        }
        
        #line 31 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplate.tt"

/// <summary>
/// Set only by Initialize; TransformText reads it through the ReaperProject property.
/// </summary>
private Reaper.ReaperProject _ReaperProjectField;

/// <summary>
/// Access the ReaperProject parameter of the template.
/// </summary>
private Reaper.ReaperProject ReaperProject
{
    get
    {
        return this._ReaperProjectField;
    }
}


/// <summary>
/// Initialize the template
/// </summary>
public virtual void Initialize()
{
    // Does nothing if errors are already recorded. The project is taken from Session under the key
    // ReaperProject. Only when that key is missing does it fall back to the logical call context
    // slot of the same name, and if both are absent the field stays null.
    if ((this.Errors.HasErrors == false))
    {
        bool ReaperProjectValueAcquired = false;
        if (this.Session.ContainsKey("ReaperProject"))
        {
            this._ReaperProjectField = ((Reaper.ReaperProject)(this.Session["ReaperProject"]));
            ReaperProjectValueAcquired = true;
        }
        if ((ReaperProjectValueAcquired == false))
        {
            object data = global::System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("ReaperProject");
            if ((data != null))
            {
                this._ReaperProjectField = ((Reaper.ReaperProject)(data));
            }
        }
    }
}

#line default
#line hidden
    }
    
    #line default
    #line hidden
    
    #line default
    #line hidden
}
