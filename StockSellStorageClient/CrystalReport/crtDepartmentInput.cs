/*
 * Wraps the crtDepartmentInput.rpt layout as a typed Crystal Reports document. The base
 * ReportClass loads the embedded layout named by ResourceName. Five section properties and one
 * parameter property then read from it at fixed zero-based positions, which stay valid only while
 * the layout keeps that structure. CachedcrtDepartmentInput creates a new instance each time the
 * cache asks for a report.
 */
namespace StockSellStorageClient.CrystalReport
{
    
    
    
    /// <summary>
    /// The constructor adds nothing, so all report content comes from the loaded layout.
    /// </summary>
    public class crtDepartmentInput : global::CrystalDecisions.CrystalReports.Engine.ReportClass
  {
    
    public crtDepartmentInput() {
    }
    
    /// <summary>
    /// The base class uses this exact string to find the embedded layout, so it must match the .rpt
    /// name.
    /// </summary>
    public override string ResourceName {
      get {
        return "crtDepartmentInput.rpt";
      }
      // Assigned values are ignored, so the resource cannot be redirected at run time.
      set {
      }
    }
    
    /// <summary>
    /// Section1 to Section5 read Sections[0] to Sections[4]; Section2 reads index 1, for example.
    /// The attributes keep these properties out of the Properties window and out of
    /// designer-generated code.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public global::CrystalDecisions.CrystalReports.Engine.Section Section1 {
      get {
        return this.ReportDefinition.Sections[0];
      }
    }
    
    [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public global::CrystalDecisions.CrystalReports.Engine.Section Section2 {
      get {
        return this.ReportDefinition.Sections[1];
      }
    }
    
    [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public global::CrystalDecisions.CrystalReports.Engine.Section Section3 {
      get {
        return this.ReportDefinition.Sections[2];
      }
    }
    
    [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public global::CrystalDecisions.CrystalReports.Engine.Section Section4 {
      get {
        return this.ReportDefinition.Sections[3];
      }
    }
    
    /// <summary>
    /// Requires a fifth section in the layout, at index 4.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public global::CrystalDecisions.CrystalReports.Engine.Section Section5 {
      get {
        return this.ReportDefinition.Sections[4];
      }
    }
    
    /// <summary>
    /// Reads parameter index 0 by position, so its meaning follows the layout's parameter order
    /// rather than the name used here.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public global::CrystalDecisions.Shared.IParameterField Parameter_ReportHeader {
      get {
        return this.DataDefinition.ParameterFields[0];
      }
    }
  }
}
