/*
 * Renders a ReaperProject's FolderTracks dictionary as project text, using the same header, marker
 * and clip layout as the flat template. Each dictionary key becomes a folder TRACK block marked
 * ISBUS 1 1. It is followed by one TRACK block per child in the key's list, each with its own
 * ISBUS value and its clips. Initialize must run before TransformText so the project field is set,
 * and FolderTracks must be non-null.
 */
#pragma warning disable 1591

namespace Reaper {
    using System;
    
    
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    
    #line 1 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "14.0.0.0")]
    public class ReaperProjectTemplateFolders : ReaperProjectTemplateFoldersBase
    {
#line hidden
        /// <summary>
        /// Create the template output
        /// </summary>
        public virtual string TransformText()
        {
            this.Write("\r\n<REAPER_PROJECT 0.1 \"");
            
            #line 5 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture( this.ReaperProject.ReaperVersion));
            
            #line default
            #line hidden
            // Constant render settings, identical to those of the flat template.
            this.Write("\"\r\n\tRENDER_FILE \"\"\r\n\tRENDER_PATTERN \"\"\r\n\tRENDER_RANGE 3 0.00000000000000 0.000" +
                    "00000000000\r\n\r\n");
            
            #line 9 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
 foreach(var marker in this.ReaperProject.Markers){
            
            #line default
            #line hidden
            this.Write("\t\r\n     MARKER ");
            
            #line 11 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
            // Markers are numbered by list index plus one, compared by reference, so three markers
            // get 1, 2 and 3.
            this.Write(this.ToStringHelper.ToStringWithCulture(this.ReaperProject.Markers.IndexOf(marker)+1));
            
            #line default
            #line hidden
            this.Write(" ");
            
            #line 11 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture(marker.Position));
            
            #line default
            #line hidden
            this.Write(" \"");
            
            #line 11 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture(marker.Name));
            
            #line default
            #line hidden
            this.Write("\"\r\n ");
            
            #line 12 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
 }
            
            #line default
            #line hidden
            this.Write("\t\r\n\r\n");
            
            #line 15 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
 // Folders come out in the dictionary's enumeration order. Keys are ReaperTrack instances compared
 // by reference, so two distinct tracks with the same name make two folders.
 foreach(var track in this.ReaperProject.FolderTracks){
            
            #line default
            #line hidden
            this.Write("\t\r\n\t<TRACK\r\n\tNAME \"");
            
            #line 17 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
            // The folder's name is the key track's Name; the key's own clips are not written.
            this.Write(this.ToStringHelper.ToStringWithCulture(track.Key.Name));
            
            #line default
            #line hidden
            // The folder's block is closed right after ISBUS 1 1, before its children are written.
            // The children are therefore siblings in the bracket structure, and the folder
            // grouping rests only on the ISBUS values of the folder and its children.
            this.Write("\"\r\n\tISBUS 1 1\r\n\t>\r\n\t\t");
            
            #line 20 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
 foreach(var subtrack in track.Value) {
            
            #line default
            #line hidden
            // Each child block opens with a space after TRACK, the same form the flat template
            // writes.
            this.Write("    <TRACK \r\n        NAME \"");
            
            #line 21 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture( subtrack.Name));
            
            #line default
            #line hidden
            this.Write("\"\r\n\t\tISBUS ");
            
            #line 22 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
            // Writes the child's ISBUS string as stored, so a child keeps the default "0 0" unless
            // the caller sets another value.
            this.Write(this.ToStringHelper.ToStringWithCulture(subtrack.ISBUS));
            
            #line default
            #line hidden
            this.Write("\r\n\t    ");
            
            #line 23 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
 // Each child's clips are written exactly as in the flat template.
 foreach(var ic in subtrack.Clips) {
            
            #line default
            #line hidden
            this.Write("\t\r\n        <ITEM\r\n\t\t\tNAME \"");
            
            #line 25 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture(ic.ClipName));
            
            #line default
            #line hidden
            this.Write("\"\r\n\t\t\tPOSITION ");
            
            #line 26 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture(ic.Position));
            
            #line default
            #line hidden
            this.Write("\r\n\t\t\tLENGTH ");
            
            #line 27 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture(ic.Length));
            
            #line default
            #line hidden
            this.Write("\r\n\t\t\t<SOURCE WAVE\r\n\t\t\t\tFILE \"");
            
            #line 28 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
            this.Write(this.ToStringHelper.ToStringWithCulture(ic.SourceWave));
            
            #line default
            #line hidden
            this.Write("\"\r\n\t\t\t>\r\n\t\t>\r\n         ");
            
            #line 31 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
}
            
            #line default
            #line hidden
            // Closes the child TRACK block.
            this.Write("\t\r\n\t\t\r\n\t\t>\r\n   ");
            
            #line 34 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
}
            
            #line default
            #line hidden
            // Separator after each folder's children; no bracket is written here.
            this.Write("\t\r\n\t");
            
            #line 35 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"
}
            
            #line default
            #line hidden
            // Closes the REAPER_PROJECT block, followed by a trailing space.
            this.Write("> ");
            return this.GenerationEnvironment.ToString();
        }
        
        #line 37 "C:\Users\telnonor\source\repos\Reaper\Reaper\ReaperProjectTemplateFolders.tt"

/// <summary>
/// Set only by Initialize and read by TransformText through the ReaperProject property.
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
    // Runs only when no errors are recorded. Session's ReaperProject entry wins, and the logical
    // call context slot of the same name is read only when that key is absent. With neither, the
    // field stays null; SaveWithFolders fills Session first.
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
