/*
 * Contract for alliance parts that copy their state from an AllianceTO and back into one.
 */
using com.torvinex.wolf.model;

public interface IAllianceComponent {
    void PopulateFromTO(AllianceTO to);
    void PopulateToTO(AllianceTO to);
}
