/*
 * Declares the WCF contract of the licensing service; the ServiceContract and OperationContract
 * attributes expose every method listed here as a callable operation.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using ZensaLor.Model.Entity;

namespace ZensaLor.Model {
  [ServiceContract]
  public interface IZensaLorService {
    /// <summary>
    /// The nullable expiryDateTime lets callers pass null, while both counts are plain integers
    /// with no range declared.
    /// </summary>
    [OperationContract]
    List<Entity.License> SubmitPurchase(Purchase purchase, ProductType productType, LicenseType licenseType, DateTime? expiryDateTime, Int32 numberOfKeysToGenerate, Int32 numberOfLicenesPerKey);

    [OperationContract]
    List<Purchase> ListPurchases(Guid? purchaseKey, String other);

    [OperationContract]
    List<Entity.License> GetLicenses(Guid purchaseKey);

    [OperationContract]
    ValidateLicenseResponse ValidateRegistration(Registration registration);

    [OperationContract]
    Registration Register(Registration registration);

    /// <summary>
    /// Although it returns void, this operation is not marked one-way, so the caller still waits
    /// for the reply and receives any fault.
    /// </summary>
    [OperationContract]
    void Deregister(Registration registration, Guid redemptionKey);

    [OperationContract]
    Registration RequestTrialLicense(Registration registration);

    [OperationContract]
    void LogEvents(List<EventHistory> eventHistories);

    [OperationContract]
    NewVersionResult CheckForNewVersion(Registration registration);

    [OperationContract]
    void UpdateRegistration(Registration registration);

    [OperationContract]
    void UpdateLicense(Entity.License license);
  }
}
