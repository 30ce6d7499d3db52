/*
 * Wraps one authorization record and derives display text, colour strings and flags from Consumer,
 * InformationType, AuthorizationStatus, IsValid, IsReplyDeadlineExpired and AuthorizationRequests.
 * Nothing is cached: each getter recomputes from the current values, so a changed status or
 * request list changes what is read next. The derived getters read Consumer, InformationType or
 * AuthorizationStatus without null checks, so those objects need to be set before they are used.
 * Codes are compared as exact, case-sensitive strings such as ACTIVE, PENDING, PHONE_AUTHENT and
 * QR_AUTHENT.
 */
using IxteNo.Model.Enum;
using System;
using System.Collections.Generic;

namespace IxteNo.Model.AuthorizationEntity
{
    public class Authorization
    {
        public string AuthorizationNumber { get; set; }
        public string Validity { get; set; }
        public string CreateDate { get; set; }
        public string UpdateDate { get; set; }
        public bool IsValid { get; set; }
        public ASCodeDesc AuthorizationType { get; set; }
        public ASCodeDesc AuthorizationStatus { get; set; }

        public Owner Owner { get; set; }
        public Consumer Consumer { get; set; }
        public InformationType InformationType { get; set; }

        public IEnumerable<AdditionalInfo> AdditionalInfo { get; set; }

        // Pending authorizations
        public string RequestNumber { get; set; }
        public string ReplyDeadline { get; set; }
        public IEnumerable<AuthorizationRequest> AuthorizationRequests { get; set; }
        /// <summary>
        /// Null means the deadline state is unknown. Every check below tests HasValue first, so
        /// null passes neither the expired test nor the not-expired test.
        /// </summary>
        public bool? IsReplyDeadlineExpired { get; set; }
        public IEnumerable<Attribute> Attributes { get; set; }
        public bool IsReadByOwner { get; set; }

        /// <summary>
        /// For a citizen, returns first and last name joined by a space only when both are
        /// non-empty; for an entity, returns the description when it is non-empty; otherwise
        /// returns null. For example, FirstName X with an empty LastName gives null, not X.
        /// </summary>
        public string ConsumerIdentity
        {
            get
            {
                if (this.Consumer.SubjectType == SubjectType.Citizen)
                {
                    if (!string.IsNullOrEmpty(this.Consumer.Citizen.CitizenName.FirstName) && !string.IsNullOrEmpty(this.Consumer.Citizen.CitizenName.LastName))
                    {
                        return this.Consumer.Citizen.CitizenName.FirstName + " " + this.Consumer.Citizen.CitizenName.LastName;
                    }
                }
                else if (this.Consumer.SubjectType == SubjectType.Entity)
                {
                    if(!string.IsNullOrEmpty(this.Consumer.Entity.Description))
                    {
                        return this.Consumer.Entity.Description;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns NIC for a citizen and NIF for an entity; any other SubjectType value gives null.
        /// </summary>
        public string ConsumerIdNumber
        {
            get
            {
                if (this.Consumer.SubjectType == SubjectType.Citizen)
                {
                    return this.Consumer.Citizen.NIC;
                }
                else if(this.Consumer.SubjectType == SubjectType.Entity)
                {
                    return this.Consumer.Entity.NIF;
                }

                return null;
            }
        }

        /// <summary>
        /// Only entities get a value, formatted as Code, space, hyphen, space, Description;
        /// citizens get null.
        /// </summary>
        public string FullEntityDescription
        {
            get
            {
                if(this.Consumer.SubjectType == SubjectType.Entity)
                {
                    return this.Consumer.Entity.Code + " - " + this.Consumer.Entity.Description;
                }

                return null;
            }
        }

        public string FullInformationTypeDescription
        {
            get
            {
                // A null Code or Description concatenates as an empty string, so if both are null
                // the result is just the separator " - ".
                return this.InformationType.Code + " - " + this.InformationType.Description;
            }
        }

        public string ExpiredAuthorizationCardColor
        {
            get
            {
                // Because && binds tighter than ||, this is three alternatives: an invalid ACTIVE
                // item that is not a phone or QR type; an invalid PENDING item whose deadline is
                // known to be expired; or any REFUSED or cancelled status, whatever IsValid is.
                // For example, IsValid false with ACTIVE and PHONE_AUTHENT matches none of them
                // and returns the second colour string.
                if (IsValid == false && AuthorizationStatus.Code == "ACTIVE" && this.InformationType.Code != "PHONE_AUTHENT" && this.InformationType.Code != "QR_AUTHENT" ||
                    IsValid == false && AuthorizationStatus.Code == "PENDING" && IsReplyDeadlineExpired.HasValue && IsReplyDeadlineExpired.Value ||
                    AuthorizationStatus.Code == "REFUSED" || AuthorizationStatus.Code == "CANCELLED_BY_OWNER" || AuthorizationStatus.Code == "CANCELLED_BY_CONSUMER")
                {
                    return "#EBBECB";
                }
                else
                {
                    return "#FFFFFF";
                }
            }
        }

        public string TitleColorForPendingAuthorizations
        {
            get
            {
                // Items already read by the owner get the first colour string; unread items get
                // the second.
                if(IsReadByOwner)
                {
                    return "#AFAEAE";
                }
                else
                {
                    return "#3c5dbc";
                }
            }
        }

        public string LabelForAuthorizationsStatus
        {
            get
            {
                // Branches are tried in order and the first match wins, so an expired PENDING item
                // is labelled before IsValid is checked. Phone and QR types skip the expiry label.
                // The PENDING check further down excludes only PHONE_AUTHENT, so an invalid
                // pending QR_AUTHENT item still reads Pendente.
                if (AuthorizationStatus.Code == "PENDING" && IsReplyDeadlineExpired.HasValue && IsReplyDeadlineExpired.Value)
                {
                    return "Não respondida";
                }
                else if ((!IsValid) && AuthorizationStatus.Code == "ACTIVE" && (this.InformationType.Code != "PHONE_AUTHENT" && this.InformationType.Code != "QR_AUTHENT"))
                {
                    return "Expirada";
                }
                else if ((!IsValid) && AuthorizationStatus.Code == "REPLACED")
                {
                    return "Substituída";
                }
                else if ((!IsValid) && AuthorizationStatus.Code == "REFUSED")
                {
                    return "Rejeitada";
                }
                else if ((!IsValid) && AuthorizationStatus.Code == "CANCELLED_BY_OWNER")
                {
                    return "Cancelada";
                }
                else if ((!IsValid) && AuthorizationStatus.Code == "CANCELLED_BY_CONSUMER")
                {
                    return "Cancelada";
                }
                else if ((!IsValid) && this.InformationType.Code != "PHONE_AUTHENT" && AuthorizationStatus.Code == "PENDING")
                {
                    return "Pendente";
                }
                else
                {
                    // Reached for valid items and for statuses no branch above matched; a null
                    // request list counts as empty and yields Activa. Requests are scanned in
                    // sequence order, and the first one that matches either test decides the
                    // label. Example: a valid PENDING PHONE_AUTHENT item whose deadline is known
                    // not to have expired, with one PROCESSING request, gives Pendente; with that
                    // request ACCEPTED it gives Aceite.
                    foreach(var r in AuthorizationRequests ?? new AuthorizationRequest[0])
                    {
                        if((this.InformationType.Code == "PHONE_AUTHENT" || this.InformationType.Code == "QR_AUTHENT") && r.RequestStatus.Code == "ACCEPTED")
                        {
                            return "Aceite";
                        }
                        else if(this.InformationType.Code == "PHONE_AUTHENT" && IsReplyDeadlineExpired.HasValue && !IsReplyDeadlineExpired.Value && AuthorizationStatus.Code == "PENDING" && r.RequestStatus.Code == "PROCESSING")
                        {
                            return "Pendente";
                        }
                    }

                    return "Activa";
                }
            }
        }

        public string LabelColorForAuthorizationsStatus
        {
            get
            {
                // ACTIVE always gives the first colour string. The only other way to get it is a
                // PENDING PHONE_AUTHENT item with at least one ACCEPTED request; everything else
                // gets the second string.
                if (AuthorizationStatus.Code == "ACTIVE")
                {
                    return "#34A851";
                }
                else
                {
                    if(this.InformationType.Code == "PHONE_AUTHENT" && AuthorizationStatus.Code == "PENDING")
                    {
                        foreach(var r in AuthorizationRequests ?? new AuthorizationRequest[0])
                        {
                            if(r.RequestStatus.Code == "ACCEPTED")
                            {
                                return "#34A851";
                            }
                        }
                    }

                    return "#E14A55";
                }
            }
        }

        public bool IsTelephoneAuthentication
        {
            get
            {
                if (this.InformationType.Code == "PHONE_AUTHENT")
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsQrAuthentication
        {
            get
            {
                if (this.InformationType.Code == "QR_AUTHENT")
                {
                    return true;
                }

                return false;
            }
        }

        public string EmptyValidityField
        {
            get
            {
                // Turns a null Validity into an empty string for display; any other value passes
                // through unchanged.
                if (string.IsNullOrEmpty(Validity))
                {
                    return "";
                }
                
                return Validity;
            }
        }


        public bool IsEmptyValidityField
        {
            get
            {
                if(string.IsNullOrEmpty(Validity))
                {
                    return true;
                }

                return false;
            }
        }

        public bool HasAdditionalInfo
        {
            get
            {
                // Only a null check: an empty AdditionalInfo sequence still reports true.
                if (this.AdditionalInfo != null)
                {
                    return true;
                }

                return false;
            }
        }

        public bool HasAttributes
        {
            get
            {
                // The same rule as HasAdditionalInfo: an empty Attributes sequence counts as
                // present.
                if (Attributes != null)
                {
                    return true;
                }

                return false;
            }
        }

        public DateTime? ConvertDate
        {
            get
            {
                // Validity must match yyyy-MM-dd HH:mm exactly under the invariant culture. An
                // empty string, a value with seconds or any other layout yields null rather than
                // throwing.
                if (Validity != null)
                {
                    DateTime myDate;

                    if (DateTime.TryParseExact(Validity, "yyyy-MM-dd HH:mm",
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None, out myDate))
                        return myDate;
                    else
                        return null;
                }
                else
                    return null;
            }

        }

    }
}
