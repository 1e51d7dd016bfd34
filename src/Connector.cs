
namespace BelveVik.WirelessDesigner {
  /// <summary>
  /// A connector object that is used by the Network document.
  /// </summary>
  public class Connector {
    //
    // Member contants
    //
    /// <summary>
    /// The loss associated with connectors.
    /// </summary>
    public const double CONNECTOR_LOSS = .5;
    //
    // Member variables.
    //
    /// <summary>
    /// Name of the connector
    /// </summary>
    private string m_name;
    /// <summary>
    /// Connector Code.
    /// </summary>
    private int m_code;
    /// <summary>
    /// Index order is the priority that GetMatch uses, with 0 first. This stays null after the
    /// parameterless constructor until Matches is set, and NumMatches, GetMatch and Fit all need it
    /// set.
    /// </summary>
    private Connector[] m_matches;
    /// <summary>
    /// Constructor.
    /// </summary>
    public Connector() { }
    /// <summary>
    /// A constructor than takes a list of connectors that can interface with 
    /// this connector.
    /// </summary>
    public Connector(string name, int code, Connector[] matches) {
      this.m_name = name;
      this.m_code = code;
      this.m_matches = matches;
    }
    //
    // Properties
    //
    /// <summary>
    /// Gets or sets the connector name.
    /// </summary>
    public string Name {
      get {
        return m_name;
      }
      set {
        m_name = value;
      }
    }
    /// <summary>
    /// Gets or sets the connector code.
    /// </summary>
    public int Code {
      get {
        return m_code;
      }
      set {
        m_code = value;
      }
    }
    /// <summary>
    /// Get the number of connectors this connector can interface with.
    /// </summary>
    public int NumMatches {
      get {
        return m_matches.Length;
      }
    }
    public Connector[] Matches {
      get {
        return m_matches;
      }
      set {
        m_matches = value;
      }
    }
    //
    // Methods
    //
    public Connector GetMatch(int priority) {
      // priority is a zero-based index; values outside 0 to NumMatches-1 throw.
      return m_matches[priority];
    }
    public bool Fit(Connector other) {
      return this.Fit(other.Code);
    }
    /// <summary>
    /// Only codes are compared, so any connector with the same code counts as a match. The check is
    /// one-way: it reads this connector's list, not the other's.
    /// </summary>
    public bool Fit(int code) {
      foreach(Connector c in m_matches) {
        if(c.Code == code) {
          return true;
        }
      }
      return false;
    }
    public override string ToString() {
      return "Connector object. Name: " + m_name + "; Code: " + m_code;
    }
  }
}
